/*
 * Wraps a native object context manager, offering only construction from an unmanaged pointer with
 * an ownership flag and a cast of that pointer to the native type.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Colors;
using Teigha.Text;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDbObjectContextManager")]
    public class ObjectContextManager: RXObject
    {
        internal ObjectContextManager(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : 
            base(unmanagedPointer, autoDelete) { }
        
        unsafe internal OdDbObjectContextManager* GetImpObj()
        {
            return (OdDbObjectContextManager*)UnmanagedObject.ToPointer();
        }
    }
}
