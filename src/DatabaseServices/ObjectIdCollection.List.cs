/*
 * Presents a native id array as a list of ObjectId. Count is the distance between the array's
 * start and bound pointers. The indexer checks the index with CheckIndex, then reads and writes
 * elements in place through the start pointer, so no managed copy is kept. Add, Contains, Remove
 * and the IList methods all reduce to Insert, IndexOf and RemoveAt.
 */
using System;
using System.Collections;

namespace Teigha.DatabaseServices
{
  public sealed partial class ObjectIdCollection : Teigha.Runtime.DisposableWrapper
  {
    public unsafe ObjectIdCollection()
      : this(new IntPtr(NativeMethods.ObjectIdArrayNew()), true)
    {
    }

    /// <summary>
    /// Adds the values in order. A null array throws NullReferenceException after the empty native
    /// array has already been created.
    /// </summary>
    public ObjectIdCollection(ObjectId[] values)
      : this()
    {
      foreach (ObjectId value in values)
        Add(value);
    }

    public unsafe int Count
    {
      get
      {
        OdDbObjectIdArray* self = GetImpObj();
        return (int)(NativeMethods.ObjectIdArrayBound(self) - NativeMethods.ObjectIdArrayStart(self));
      }
    }

    public unsafe ObjectId this[int index]
    {
      get
      {
        CheckIndex(index, Count);
        return new ObjectId(NativeMethods.ObjectIdArrayStart(GetImpObj())[index].m_id);
      }
      set
      {
        CheckIndex(index, Count);
        NativeMethods.ObjectIdArrayStart(GetImpObj())[index].m_id = value.m_id;
      }
    }

    /// <summary>
    /// Appends by inserting at Count and returns the new last index: with 3 ids already present it
    /// returns 3.
    /// </summary>
    public int Add(ObjectId value)
    {
      Insert(Count, value);
      return Count - 1;
    }

    public bool Contains(ObjectId value)
    {
      return IndexOf(value) >= 0;
    }

    /// <summary>
    /// A linear scan that returns the first match, or -1 if there is none. Because of this, Remove
    /// drops only the first of any duplicate ids.
    /// </summary>
    public int IndexOf(ObjectId value)
    {
      for (int i = 0; i < Count; i++)
        if (this[i] == value)
          return i;
      return -1;
    }

    /// <summary>
    /// The bound is Count + 1, so index == Count is allowed and appends. With 2 ids, indexes 0 to 2
    /// are valid.
    /// </summary>
    public unsafe void Insert(int index, ObjectId value)
    {
      CheckIndex(index, Count + 1);
      OdDbObjectIdArray* self = GetImpObj();
      NativeMethods.ObjectIdArrayInsert(self, NativeMethods.ObjectIdArrayStart(self) + index, new OdDbObjectId { m_id = value.m_id });
    }

    public void Remove(ObjectId value)
    {
      int index = IndexOf(value);
      if (index >= 0)
        RemoveAt(index);
    }

    public unsafe void RemoveAt(int index)
    {
      CheckIndex(index, Count);
      OdDbObjectIdArray* self = GetImpObj();
      OdDbObjectId* position = NativeMethods.ObjectIdArrayStart(self) + index;
      NativeMethods.ObjectIdArrayErase(self, position + 1, position);
    }

    public void CopyTo(ObjectId[] array, int index)
    {
      for (int i = 0; i < Count; i++)
        array[index + i] = this[i];
    }

    void ICollection.CopyTo(Array array, int index)
    {
      for (int i = 0; i < Count; i++)
        array.SetValue(this[i], index + i);
    }

    /// <summary>
    /// These are unboxing casts: a value that isn't an ObjectId throws InvalidCastException, and
    /// null throws NullReferenceException.
    /// </summary>
    int IList.Add(object value)
    {
      return Add((ObjectId)value);
    }

    bool IList.Contains(object value)
    {
      return Contains((ObjectId)value);
    }

    int IList.IndexOf(object value)
    {
      return IndexOf((ObjectId)value);
    }

    void IList.Insert(int index, object value)
    {
      Insert(index, (ObjectId)value);
    }

    void IList.Remove(object value)
    {
      Remove((ObjectId)value);
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      NativeMethods.ObjectIdArrayDelete(GetImpObj());
    }

    /// <summary>
    /// The bound is exclusive, so valid indexes run from 0 to bound - 1.
    /// </summary>
    private static void CheckIndex(int index, int bound)
    {
      if (index < 0 || index >= bound)
        throw new ArgumentOutOfRangeException("index");
    }
  }
}
