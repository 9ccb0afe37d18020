/*
 * Gives list operations over the native array of 3d curve pointers. Count, the indexer and Clear
 * work on the array's length field and slots, and insert, remove and search call native helpers.
 * Wrappers from the getter are made with autoDelete false, so they do not own the curves.
 */
using System;

namespace Teigha.Geometry
{
  public sealed partial class Curve3dCollection
  {
    public unsafe int Count
    {
      get { return GetImpObj()->length; }
    }

    public unsafe Curve3d this[int index]
    {
      get { return Curve3d.Create(new IntPtr(*GetImpObj()->CurvePtrArrayGetAt((uint)index)), false); }
      // The slot stores value's own pointer and makes no copy, so the array and the wrapper share
      // one native curve.
      set { *GetImpObj()->CurvePtrArrayGetAt((uint)index) = value.UnmanagedObject; }
    }

    public int Add(Curve3d value)
    {
      // With 2 items the new one goes in at 2, Count becomes 3, and 2 is returned.
      Insert(Count, value);
      return Count - 1;
    }

    public unsafe void Insert(int index, Curve3d value)
    {
      Module1.CurvePtrArrayInsertAt(GetImpObj(), index, value.UnmanagedObject);
    }

    public unsafe void RemoveAt(int index)
    {
      Module1.CurvePtrArrayRemoveAt(GetImpObj(), index);
    }

    public void Remove(Curve3d value)
    {
      int index = IndexOf(value);
      if (index >= 0)
        RemoveAt(index);
    }

    public unsafe void Clear()
    {
      GetImpObj()->length = 0;
    }

    public bool Contains(Curve3d value)
    {
      return IndexOf(value) >= 0;
    }

    public unsafe int IndexOf(Curve3d value)
    {
      return Module1.CurvePtrArrayIndexOf(GetImpObj(), value.UnmanagedObject);
    }

    public void CopyTo(Array array, int index)
    {
      for (int i = 0; i < Count; i++)
        array.SetValue(this[i], index + i);
    }
  }
}
