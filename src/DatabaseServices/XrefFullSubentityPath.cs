/*
 * Wraps a native xref full subentity path; the one-argument DxfOut forwards to the two-argument
 * overload with 0 as the second argument, and GetImpObj casts the stored handle to the native path
 * type.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Teigha.Runtime.Wrapper("AcDbXrefFullSubentityPath")]
  public partial class XrefFullSubentityPath :
    Teigha.Runtime.DisposableWrapper
  {
    protected internal XrefFullSubentityPath(System.IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdDbXrefFullSubentPath* GetImpObj()
    {
      return (OdDbXrefFullSubentPath*)UnmanagedObject.ToPointer();
    }

    public void DxfOut(Teigha.DatabaseServices.DxfFiler outputFiler)
    {
      DxfOut(outputFiler, 0);
    }
  }
}
