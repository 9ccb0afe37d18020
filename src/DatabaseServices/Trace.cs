/*
 * Wraps the native trace entity: the constructor passes the unmanaged pointer and ownership flag
 * to Entity, and GetImpObj casts that pointer back to the native type.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbTrace")]
    [TypeDescriptionProvider(typeof(Teigha.ComponentModel.TypeDescriptionProvider<Trace>))]
    public class Trace : Entity
    {
        unsafe internal OdDbTrace* GetImpObj()
        {
            return (OdDbTrace*)UnmanagedObject.ToPointer();
        }

        protected internal Trace(System.IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete):
            base(unmanagedObjPtr, autoDelete) { }
    }
}
