/*
 * Presents dynamic dimension data kept in a native array. The constructor allocates an owned
 * array, Count asks the native side for its length, and the indexer checks the index before
 * wrapping the element without owning it.
 */
using System;

namespace Teigha.DatabaseServices
{
  public sealed partial class DynamicDimensionDataCollection
  {
    public unsafe DynamicDimensionDataCollection()
      : base(new IntPtr(Module1.NewDimDataArray()), true)
    {
    }

    public unsafe int Count
    {
      get { return Module1.DimDataArrayLength(GetImpObj()); }
    }

    public unsafe DynamicDimensionData this[int index]
    {
      get
      {
        // Valid indices run from 0 to Count - 1, so with three items an index of 3 throws.
        if (index < 0 || index >= Count)
          throw new ArgumentOutOfRangeException("index");
        return new DynamicDimensionData(new IntPtr(Module1.DimDataArrayData(GetImpObj())[index]), false);
      }
    }
  }
}
