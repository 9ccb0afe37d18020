/*
 * Walks a native object id array by index and reads the array's length again on every MoveNext and
 * Current.
 */
using System;
using System.Collections;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Enumerates the ids of a native object id array.
  /// </summary>
  internal sealed partial class ObjectIdEnumerator : IEnumerator
  {
    private readonly IntPtr m_array;
    /// <summary>
    /// Starts before the first id. With three ids, MoveNext moves to 0, 1 and 2 and returns true
    /// each time, then reaches 3 and returns false.
    /// </summary>
    private int m_i = -1;

    internal ObjectIdEnumerator(IntPtr array)
    {
      m_array = array;
    }

    private unsafe int Count
    {
      get
      {
        var array = (OdDbObjectIdArray*)m_array;
        return (int)(NativeMethods.ObjectIdArrayBound(array) - NativeMethods.ObjectIdArrayStart(array));
      }
    }

    public bool MoveNext()
    {
      return ++m_i < Count;
    }

    public void Reset()
    {
      m_i = -1;
    }

    public unsafe object Current
    {
      get
      {
        // There is no current id before the first MoveNext or once the end is passed.
        if (m_i < 0 || m_i >= Count)
          throw new InvalidOperationException();
        return new ObjectId(NativeMethods.ObjectIdArrayStart((OdDbObjectIdArray*)m_array)[m_i].m_id);
      }
    }
  }
}
