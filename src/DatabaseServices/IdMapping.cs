/*
 * Wraps a native id-mapping object as an enumerable runtime object; the constructor hands the
 * native pointer and the auto-delete choice to the base class, and GetImpObj reinterprets that
 * pointer.
 */
namespace Teigha.DatabaseServices
{
  using Teigha.Runtime;
  using System.Collections;
  using System.Runtime.InteropServices;

  [Wrapper("OdDbIdMapping")]
  public sealed partial class IdMapping : RXObject, System.Collections.IEnumerable
  {
    internal IdMapping(nint unmanagedPointer, [MarshalAs(UnmanagedType.U1)] System.Boolean autoDelete)
          : base(unmanagedPointer, autoDelete)
    {
    }
    internal unsafe OdDbIdMapping* GetImpObj()
    {
      return (OdDbIdMapping*)UnmanagedObject.ToPointer();
    }
  }
}
