/*
 * Wraps a native array of 2d curve pointers that the wrapper owns. Both constructors get a fresh
 * array from Curve2dArrayCopy, one passing null and the other a source array, and deletion hands
 * the array to Curve2dArrayDelete.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  public sealed partial class Curve2dCollection : DisposableWrapper
  {
    public unsafe Curve2dCollection()
      : base(new IntPtr(Module1.Curve2dArrayCopy(null)), true)
    {
    }

    internal unsafe Curve2dCollection(OdGeCurve2dPtrArray* edgePtrs)
      : base(new IntPtr(Module1.Curve2dArrayCopy(edgePtrs)), true)
    {
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.Curve2dArrayDelete((OdGeCurve2dPtrArray*)UnmanagedObject.ToPointer());
    }
  }
}
