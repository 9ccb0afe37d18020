/*
 * Wraps a native object context collection and makes it enumerable: the explicit
 * IEnumerable.GetEnumerator calls the virtual IEnumerable_GetEnumerator, which by default returns
 * the typed GetEnumerator result, so a subclass can replace enumeration by overriding one method.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDbObjectContextCollection")]
    public abstract partial class ObjectContextCollection : RXObject, System.Collections.IEnumerable
    {
        internal ObjectContextCollection(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) : 
            base(unmanagedPointer, autoDelete) { }
        unsafe internal OdDbObjectContextCollection* GetImpObj()
        {
            return (OdDbObjectContextCollection*)UnmanagedObject.ToPointer();
        }
        
        public virtual System.Collections.IEnumerator IEnumerable_GetEnumerator()
        {
            return GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.IEnumerable_GetEnumerator();
        }
    }
}
