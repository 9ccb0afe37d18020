/*
 * Creates the native DWF export parameters this wrapper owns and, when the wrapper is deleted,
 * deletes them and then releases pal.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Export_Import
{
  public sealed partial class mDwfExportParams
  {
    public unsafe mDwfExportParams()
      : base(new IntPtr(Module1.NewDwExportParams()), true)
    {
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.DeleteDwExportParams(GetImpObj());
      Module1.delete(pal);
    }
  }
}
