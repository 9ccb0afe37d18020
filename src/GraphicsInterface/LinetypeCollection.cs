/*
 * Presents a native array of edge-style line types as a non-generic IList. The object-typed
 * interface members cast their argument to Linetype and forward to the typed members. The
 * enumerator walks indexes from -1 upward against Count. Clear erases the native range from begin
 * to end in one call, and the list reports itself as neither fixed-size nor read-only.
 */
using System;
using System.Collections.Generic;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
  partial class LinetypeCollectionEnumerator : System.Collections.IEnumerator
  {
    private LinetypeCollection m_col;
    private int m_i;

    protected internal LinetypeCollectionEnumerator(LinetypeCollection collection)
    {
      m_col = collection;
      // Starting at -1 means the first MoveNext lands on index 0.
      m_i = -1;
    }

    public virtual bool MoveNext()
    {
      ++m_i;
      // Count is read again on each step, so an empty collection stops on the first call.
      return m_i < m_col.Count;
    }

    public virtual void Reset()
    {
      m_i = -1;
    }
  }

  // <summary>
  // Encapsulates unmanaged OdArray{OdGiEdgeStyle.LineType}.
  // </summary>
  [Teigha.Runtime.Wrapper("OdArray<OdGiEdgeStyle::LineType>")]
  public sealed partial class LinetypeCollection : Runtime.DisposableWrapper, System.Collections.IList
  {
    internal unsafe NativeLinetypeArrayHandle* GetImpObj()
    {
      return (NativeLinetypeArrayHandle*)UnmanagedObject.ToPointer();
    }

    // <summary>
    // Creates a new managed wrapper associated with the specified generic collection.
    // </summary>
    internal LinetypeCollection(System.IntPtr unmanagedPointer, bool autoDelete) :
      base(unmanagedPointer, autoDelete)
    { }

    #region IEnumerable Members
    public System.Collections.IEnumerator GetEnumerator()
    {
      return new LinetypeCollectionEnumerator(this);
    }
    #endregion IEnumerable Members
    #region ICollection Members
    public unsafe void Clear()
    {
      NativeLinetypeArrayHandle* pImpObj = GetImpObj();
      // End is taken before the erase, so the whole range from begin to end goes in one call.
      OdGiEdgeStyle.LineType* end = Module1.LinetypeArrayEnd(pImpObj);
      Module1.LinetypeArrayErase(pImpObj, Module1.LinetypeArrayBegin(pImpObj), end);
    }

    void System.Collections.ICollection.CopyTo(Array array, int index)
    {
      // Copies Count items into array from position index onward. For example, 3 items with index
      // 2 fill slots 2, 3 and 4, and SetValue throws if the array is too short.
      int i, count = Count;
      for (i = 0; i < count; i++)
      {
        array.SetValue(this[i], index++);
      }
    }
    #endregion ICollection Members
    #region IList Members
    int System.Collections.IList.Add(object value)
    {
      // A value of another type makes the cast throw InvalidCastException before anything is
      // added; the same holds for the other object-typed members below.
      return this.Add((Linetype)value);
    }

    bool System.Collections.IList.Contains(object value)
    {
      return this.Contains((Linetype)value);
    }

    int System.Collections.IList.IndexOf(object value)
    {
      return this.IndexOf((Linetype)value);
    }

    void System.Collections.IList.Insert(int index, object value)
    {
      this.Insert(index, (Linetype)value);
    }

    void System.Collections.IList.Remove(object value)
    {
      this.Remove((Linetype)value);
    }

    public bool IsFixedSize
    {
      get { return false; }
    }

    public bool IsReadOnly
    {
      get { return false; }
    }

    bool System.Collections.ICollection.IsSynchronized { get { return false; } }

    object System.Collections.IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        this[index] = (Linetype)value;
      }
    }

    /// <summary>
    /// The collection itself serves as the lock object, and IsSynchronized is false, so callers
    /// that share it across threads lock on it themselves.
    /// </summary>
    object System.Collections.ICollection.SyncRoot { get { return this; } }
    #endregion IList Members
  }
}
