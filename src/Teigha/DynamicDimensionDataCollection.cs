/*
 * Wraps a native array of dimension-data pointers as a non-generic ICollection. Enumeration goes
 * through a separate index-based enumerator that reads Count and the indexer on each step. CopyTo
 * copies the items one at a time through the indexer. The collection reports that it is not
 * synchronized and returns no sync root.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using Teigha.Runtime;
using Teigha.Geometry;


namespace Teigha.DatabaseServices
{
  #region DynamicDimensionDataCollection
  public sealed partial class DynamicDimensionDataCollection : DisposableWrapper, ICollection
  {
    internal unsafe OdDbDimDataPtrArray* GetImpObj()
    {
      return (OdDbDimDataPtrArray*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// The typed overload simply forwards to the ICollection implementation.
    /// </summary>
    public void CopyTo(DynamicDimensionData[] arr, int index)
    {
      ((ICollection)this).CopyTo(arr, index);
    }

    public IEnumerator GetEnumerator()
    {
      return new DynamicDimensionDataCollectionEnumerator(this);
    }

    void ICollection.CopyTo(Array arr, int index)
    {
      // Count is read once, and item i is written at index + i. Copying 3 items at index 2 fills
      // slots 2, 3 and 4. Array.SetValue throws if the array is too short.
      int count = Count;
      for (int i = 0; i < count; ++i)
      {
        arr.SetValue(this[i], index);
        ++index;
      }
    }

    bool ICollection.IsSynchronized
    {
      [return: MarshalAsAttribute(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }

    object ICollection.SyncRoot
    {
      get
      {
        // No sync root object is provided, so callers get null.
        return null;
      }
    }
  }
  #endregion

  #region DynamicDimensionDataCollectionEnumerator
  /// <summary>
  /// Starts before the first element. Current throws until MoveNext has returned true, and throws
  /// again once it has returned false.
  /// </summary>
  class DynamicDimensionDataCollectionEnumerator : IEnumerator
  {
    DynamicDimensionDataCollection m_col;
    int m_i;

    protected internal DynamicDimensionDataCollectionEnumerator(DynamicDimensionDataCollection collection)
    {
      m_col = collection;
      m_i = -1;
    }

    [return: MarshalAsAttribute(UnmanagedType.U1)]
    public virtual bool MoveNext()
    {
      ++m_i;
      return m_i < m_col.Count;
    }

    public virtual void Reset()
    {
      m_i = -1;
    }

    public virtual Object Current
    {
      get
      {
        if (m_i >= 0 && m_i < m_col.Count)
          return m_col[m_i];
        throw new InvalidOperationException();
      }
    }
  }
  #endregion
}
