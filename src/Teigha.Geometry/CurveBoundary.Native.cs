/*
 * Sets and copies native curve boundaries. Set turns the managed curve arrays into arrays of
 * native pointers for GeCurveBoundarySet, Clone wraps a native copy with autoDelete true, and
 * deletion releases the native object through OdRxObjectRelease.
 */
using System;

namespace Teigha.Geometry
{
  public sealed partial class CurveBoundary
  {
    /// <summary>
    /// A null array is passed on as an empty one and a null entry as IntPtr.Zero; numElements goes
    /// to the native call as given and is not checked against either length.
    /// </summary>
    private unsafe void Set(int numElements, Entity3d[] curve3ds, Curve2d[] curve2ds, bool orientation3d, bool orientation2d)
    {
      var native3ds = new IntPtr[curve3ds == null ? 0 : curve3ds.Length];
      for (int i = 0; i < native3ds.Length; i++)
        native3ds[i] = curve3ds[i] == null ? IntPtr.Zero : curve3ds[i].UnmanagedObject;
      var native2ds = new IntPtr[curve2ds == null ? 0 : curve2ds.Length];
      for (int i = 0; i < native2ds.Length; i++)
        native2ds[i] = curve2ds[i] == null ? IntPtr.Zero : curve2ds[i].UnmanagedObject;
      Module1.GeCurveBoundarySet(GetImpObj(), numElements, native3ds, native2ds, orientation3d, orientation2d);
    }

    public unsafe object Clone()
    {
      return Create(new IntPtr(Module1.GeCurveBoundaryCopy(GetImpObj())), true);
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.OdRxObjectRelease((OdRxObject*)GetImpObj());
    }
  }
}
