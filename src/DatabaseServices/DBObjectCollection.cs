/*
 * Exposes a collection of DBObject items as a non-generic IList over an unmanaged
 * OdRxObjectPtrArray reached through UnmanagedObject. Alongside it, m_wrappers keeps managed
 * DBObject wrappers by position and may be shorter than the collection or contain null gaps, so
 * lookups past its end yield null and inserts or sets pad it with nulls first. The untyped IList
 * members accept only a DBObject and forward to the class's typed members, throwing
 * ArgumentException for anything else.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Teigha.Runtime;
using Teigha.TD_Db;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Contains DBObjects.
  /// </summary>
  [Wrapper("OdRxObjectPtrArray")]
  public partial class DBObjectCollection : DisposableWrapper, IList
  {
    /// <summary>
    /// stores the collection's elements
    /// </summary>
    private IList<DBObject> m_wrappers = new List<DBObject>();

    /// <summary>
    /// Reinterprets the raw handle held in UnmanagedObject as a pointer to the unmanaged array this
    /// collection wraps.
    /// </summary>
    internal unsafe OdRxObjectPtrArray* GetImpObj()
    {
      return ((OdRxObjectPtrArray*)UnmanagedObject.ToPointer());
    }

    /// <summary>
    /// DBObjectCollection to array of DBObject.
    /// </summary>
    /// <param name="arr">Array of DBObject.</param>
    /// <param name="index">Destination position.</param>
    public unsafe void CopyTo(DBObject[] arr, int index)
    {
      // Count is read once, so the loop copies that many items, each through the typed indexer;
      // arr must have room for Count items starting at index.
      int count = Count;
      int i = 0;
      if (0 < count)
      {
        do
        {
            arr[i + index] = this[i];
            i++;
        }
        while (i < count);
      }
    }

    /// <summary>
    /// Returns an enumerator for the contained objects.
    /// </summary>
    public virtual IEnumerator GetEnumerator()
    {
      return new DBObjectEnumerator(this);
    }

    #region IList Members

    unsafe void ICollection.CopyTo(Array array, int index)
    {
      int count = Count;
      int i = 0;
      if (0 < count)
      {
        do
        {
          // Array.SetValue checks the element type at run time, so an array whose element type
          // cannot hold a DBObject makes it throw.
          array.SetValue(this[i], i + index);
          i++;
        }
        while (i < count);
      }
    }

    int IList.Add(object value)
    {
      // A null argument fails the "is DBObject" test, so it is rejected with ArgumentException
      // here and in the sibling members below.
      if (value is DBObject)
        return Add((DBObject)value);
      else
        throw new ArgumentException();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IList.Contains(object value)
    {
      if (value is DBObject)
        return Contains((DBObject)value);
      else
        throw new ArgumentException();
    }

    int IList.IndexOf(object value)
    {
      if (value is DBObject)
        return IndexOf((DBObject)value);
      else
        throw new ArgumentException();
    }

    void IList.Insert(int index, object value)
    {
      if (value is DBObject)
        Insert(index, (DBObject)value);
      else
        throw new ArgumentException();
    }

    void IList.Remove(object value)
    {
      if (value is DBObject)
        Remove((DBObject)value);
      else
        throw new ArgumentException();
    }

    object IList.this[int index]
    {
      get { return this[index]; }
      set
      {
        if (value is DBObject)
          this[index] = (DBObject)value;
        else
          throw new ArgumentException();
      }
    }

    bool IList.IsFixedSize
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return false; }
    }

    bool IList.IsReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return false; }
    }

    bool ICollection.IsSynchronized
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return false; }
    }

    object ICollection.SyncRoot
    {
      get { return null; }
    }
    #endregion

    /// <summary>
    /// Returns null when no wrapper has been stored at this position yet, for example any index at
    /// or past the cache length.
    /// </summary>
    private DBObject GetWrapper(int index)
    {
      if (m_wrappers.Count <= index)
      {
        return null;
      }
      return m_wrappers[index];
    }

    /// <summary>
    /// Pads with nulls so the insert position exists. Example: with two cached wrappers,
    /// InsertWrapper(4, x) adds two nulls and then inserts, giving [a, b, null, null, x].
    /// </summary>
    private void InsertWrapper(int index, DBObject value)
    {
      if (index > m_wrappers.Count)
      {
        do
        {
          m_wrappers.Add(null);
        } 
        while(index > m_wrappers.Count);
      }
      m_wrappers.Insert(index, value);
    }

    /// <summary>
    /// Pads until index is a valid slot and then overwrites it rather than shifting. Example: with
    /// two cached wrappers, SetWrapper(4, x) adds three nulls and stores x at position 4.
    /// </summary>
    private void SetWrapper(int index, DBObject value)
    {
      if (index >= m_wrappers.Count)
      {
        do
        {
          m_wrappers.Add(null);
        }
        while (index >= m_wrappers.Count);
      }
      m_wrappers[index] = value;
    }
  }
}
