/*
 * Wraps the native object-snap point reference as a PointRef; its GetImpObj hides the base one
 * with new to return the osnap pointer type over the same stored handle.
 */
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Teigha.Runtime.Wrapper("AcDbOsnapPointRef")]
  public class OsnapPointRef :
    Teigha.DatabaseServices.PointRef
  {
    protected internal OsnapPointRef(System.IntPtr unmanagedObject, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedObject, autoDelete)
    {
    }

    internal new unsafe OdDbOsnapPointRef* GetImpObj()
    {
      return (OdDbOsnapPointRef*)UnmanagedObject.ToPointer();
    }
  }
}
