/*
 * Wraps a native feature control frame entity, offering only construction from an unmanaged
 * pointer and a typed cast of that pointer.
 */
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbFcf")]
    public class FeatureControlFrame : Entity
    {
        internal FeatureControlFrame(System.IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete):
            base(unmanagedObjPtr, autoDelete) { }

        unsafe internal OdDbFcf* GetImpObj()
        {
            return (OdDbFcf*)UnmanagedObject.ToPointer();
        }
    }
}
