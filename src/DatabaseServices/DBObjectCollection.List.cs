/*
 * Wraps a native array of object pointers as a list of DBObject, next to a list of the managed
 * wrappers at the same indices. The indexer makes wrappers only when they are first read and
 * caches them. Insert and RemoveAt keep the native array and the wrapper list in step. Lookups
 * compare native pointers, not wrappers.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  public partial class DBObjectCollection : Teigha.Runtime.DisposableWrapper
  {
    public unsafe DBObjectCollection()
      : this(new IntPtr(NativeMethods.RxObjectArrayNew()), true)
    {
    }

    internal DBObjectCollection(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public unsafe int Count
    {
      get { return GetImpObj()->length; }
    }

    /// <summary>
    /// The object at index: the wrapper it was added with, else a new wrapper of the native object.
    /// </summary>
    public unsafe DBObject this[int index]
    {
      get
      {
        // Valid indices run from 0 to Count - 1.
        CheckIndex(index, Count);
        DBObject wrapper = GetWrapper(index);
        if (wrapper == null)
        {
          // A wrapper is made with autoDelete false, so the collection's wrapper does not delete
          // the object; it is cached so the next read returns the same wrapper.
          wrapper = (DBObject)RXObject.Create(GetImpObj()->data[index], false);
          SetWrapper(index, wrapper);
        }
        return wrapper;
      }
      set
      {
        CheckIndex(index, Count);
        // Replaces both the native pointer and the cached wrapper, so reads and lookups agree on
        // the new object.
        GetImpObj()->data[index] = value.UnmanagedObject;
        SetWrapper(index, value);
      }
    }

    public int Add(DBObject value)
    {
      Insert(Count, value);
      // After inserting at the end, the new item sits at Count - 1; on a three-item list it goes
      // in at 3 and 3 is returned.
      return Count - 1;
    }

    public bool Contains(DBObject value)
    {
      return IndexOf(value) >= 0;
    }

    public unsafe int IndexOf(DBObject value)
    {
      // Compares native pointers, so two wrappers of the same native object match; the first match
      // wins.
      for (int i = 0; i < Count; i++)
        if (GetImpObj()->data[i] == value.UnmanagedObject)
          return i;
      return -1;
    }

    public unsafe void Insert(int index, DBObject value)
    {
      // The bound is Count + 1, so an index equal to Count is allowed and appends.
      CheckIndex(index, Count + 1);
      NativeMethods.RxObjectArrayInsertAt(GetImpObj(), index, value.UnmanagedObject);
      InsertWrapper(index, value);
    }

    public void Remove(DBObject value)
    {
      int index = IndexOf(value);
      if (index >= 0)
        RemoveAt(index);
    }

    public unsafe void RemoveAt(int index)
    {
      CheckIndex(index, Count);
      NativeMethods.RxObjectArrayRemoveAt(GetImpObj(), index);
      // The wrapper list can be shorter than the native array, so a wrapper is removed only when
      // one exists at that index.
      if (index < m_wrappers.Count)
        m_wrappers.RemoveAt(index);
    }

    public void Clear()
    {
      // Removes from the end, one item at a time, until the native array is empty.
      while (Count > 0)
        RemoveAt(Count - 1);
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      NativeMethods.RxObjectArrayDelete(GetImpObj());
    }

    private static void CheckIndex(int index, int bound)
    {
      if (index < 0 || index >= bound)
        throw new ArgumentOutOfRangeException("index");
    }
  }
}
