/*
 * Wraps a native grip array. Count, Add, Clear and Remove go straight to native calls, and the
 * three that change the array call ThrowIfReadOnly first.
 */
using System;

namespace Teigha.DatabaseServices
{
  public sealed partial class GripDataCollection
  {
    /// <summary>
    /// Wraps the array with autoDelete false.
    /// </summary>
    internal unsafe GripDataCollection(NativeGripDataArrayHandle* grips)
      : base(new IntPtr(grips), false)
    {
    }

    internal unsafe GripDataCollection(NativeGripDataArrayHandle* grips, bool autoDelete)
      : base(new IntPtr(grips), autoDelete)
    {
    }

    public unsafe int Count
    {
      get { return Module1.GripDataArrayLength(GetImpObj()); }
    }

    public unsafe void Add(GripData item)
    {
      ThrowIfReadOnly();
      Module1.GripDataArrayAppend(GetImpObj(), item.GetImpObj());
    }

    public unsafe void Clear()
    {
      ThrowIfReadOnly();
      Module1.ReleaseGripDataArray(GetImpObj());
    }

    /// <summary>
    /// Matches grips by native pointer identity, not by their contents, scanning the whole array
    /// through the indexer.
    /// </summary>
    public bool Contains(GripData item)
    {
      for (int i = 0; i < Count; i++)
        if (this[i].UnmanagedObject == item.UnmanagedObject)
          return true;
      return false;
    }

    public void CopyTo(GripData[] array, int arrayIndex)
    {
      for (int i = 0; i < Count; i++)
        array[arrayIndex + i] = this[i];
    }

    public unsafe bool Remove(GripData item)
    {
      ThrowIfReadOnly();
      return Module1.GripDataArrayRemove(GetImpObj(), item.GetImpObj());
    }
  }
}
