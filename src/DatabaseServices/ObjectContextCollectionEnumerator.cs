/*
 * Wraps a native context collection iterator as a non-generic enumerator that starts in a
 * before-first state, and defines sealed internal subclasses that only pass a native pointer and
 * ownership flag to the wrapper base constructors.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    public partial class ObjectContextCollectionEnumerator : RXObject, System.Collections.IEnumerator
    {
        internal ObjectContextCollectionEnumerator(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
            base(unmanagedPointer, autoDelete)
        {
            // If setting up state throws after the base has taken the pointer, the finally block
            // disposes the base so a half-built wrapper does not keep holding the native object.
            bool succeeded = false;
            try
            {
                m_bBeforeFirst = true;
                succeeded = true;
            }
            finally
            {
                if ( ! succeeded)
                    base.Dispose(true);
            }
        }

        unsafe internal OdDbObjectContextCollectionIterator* GetImpObj()
        {
            return (OdDbObjectContextCollectionIterator*)UnmanagedObject.ToPointer();
        }
        
        bool m_bBeforeFirst;
        /// <summary>
        /// Returns the typed Current property to untyped callers.
        /// </summary>
        object System.Collections.IEnumerator.Current
        {
            get
            {
                return Current;
            }
        }
    }

    internal sealed class ImpObjectContextCollection : ObjectContextCollection
    {
        internal ImpObjectContextCollection(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete):
            base(unmanagedObjPtr, autoDelete) { }        
    }

    internal sealed class ImpObjectContextCollectionEnumerator : ObjectContextCollectionEnumerator
    {
        internal ImpObjectContextCollectionEnumerator(IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete) :
            base(unmanagedObjPtr, autoDelete) { }
    }
}
