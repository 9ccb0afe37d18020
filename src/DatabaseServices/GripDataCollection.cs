/*
 * Exposes a native array of grip pointers as a collection of GripData. The indexer reads the
 * pointer stored at a slot and wraps it in a new GripData on each access. The nested enumerator
 * walks indexes from zero up to Count through that indexer. A read-only flag gates changes through
 * ThrowIfReadOnly.
 */
using System;
using System.Collections.Generic;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbGripDataPtrArray")]
  public sealed partial class GripDataCollection : DisposableWrapper, ICollection<GripData>
  {
    private bool m_readOnly;

    private void ThrowIfReadOnly()
    {
      // A read-only collection refuses any change with NotSupportedException.
      if (m_readOnly)
        throw new NotSupportedException();
    }

    internal unsafe NativeGripDataArrayHandle* GetImpObj()
    {
      return (NativeGripDataArrayHandle*)UnmanagedObject.ToPointer();
    }

    public IEnumerator<GripData> GetEnumerator()
    {
      return new Enumerator(this);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.GetEnumerator();
    }

    public bool IsReadOnly
    {
      get { return m_readOnly; }
    }

    public unsafe GripData this[Int32 index]
    {
      // Each read returns a new wrapper around the same native grip, so two reads of one index
      // give distinct managed objects.
      get { return new GripData(*(IntPtr*)Module1.DbGripDataPtrArray_At(GetImpObj(), (uint)index)); }
    }

    private class Enumerator : IEnumerator<GripData>
    {
      private GripDataCollection m_col;
      private int m_i;

      public Enumerator(GripDataCollection col)
      {
        m_col = col;
        // The enumerator starts before the first element, and Current is only valid after MoveNext
        // has returned true.
        m_i = -1;
      }

      public virtual bool MoveNext()
      {
        ++m_i;
        // Count is read again on every step, so items added or removed during enumeration change
        // where it stops.
        return m_i < m_col.Count;
      }

      public virtual void Reset()
      {
        m_i = -1;
      }

      public virtual GripData Current
      {
        get { return m_col[m_i]; }
      }

      object System.Collections.IEnumerator.Current
      {
        get { return m_col[m_i]; }
      }

      protected virtual void Dispose(bool disposing)
      {
      }

      public void Dispose()
      {
        Dispose(true);
        System.GC.SuppressFinalize(this);
      }
    }
  }
}
