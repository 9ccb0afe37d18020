/*
 * Creates the native 3D DWF export parameters this wrapper owns and, when the wrapper is deleted,
 * frees their palette and then the parameters themselves.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Export_Import
{
  public sealed partial class mDwf3dExportParams
  {
    public unsafe mDwf3dExportParams()
      : base(new IntPtr(Module1.NewDwf3dExportParams()), true)
    {
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      // pPalette is read through the parameters, so it has to be freed before
      // DeleteDwf3dExportParams releases the block it is read from.
      Module1.delete(GetImpObj()->pPalette);
      Module1.DeleteDwf3dExportParams(GetImpObj());
    }
  }
}
