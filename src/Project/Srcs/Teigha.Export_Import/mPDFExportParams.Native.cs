/*
 * Creates the native PDF export parameters this wrapper owns and, when the wrapper is deleted,
 * deletes them and then releases pal.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Export_Import
{
  public sealed partial class mPDFExportParams
  {
    public unsafe mPDFExportParams()
      : base(new IntPtr(Module1.NewPDFExportParams()), true)
    {
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.DeletePDFExportParams(GetImpObj());
      Module1.delete(pal);
    }
  }
}
