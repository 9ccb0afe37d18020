/*
 * Wraps a native array of dynamic block reference properties: Count asks the native side for its
 * length on each call, enumeration passes this wrapper to a separate enumerator, and the delete
 * override releases the native array.
 */
using System;
using System.Collections;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbDynBlockReferencePropertyArray")]
  public sealed partial class DynamicBlockReferencePropertyCollection : DisposableWrapper, IEnumerable
  {
    internal DynamicBlockReferencePropertyCollection(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Reinterprets the stored unmanaged pointer as the native array type, and each native call in
    /// this class goes through it.
    /// </summary>
    internal unsafe OdDbDynBlockReferencePropertyArray* GetImpObj()
    {
      return (OdDbDynBlockReferencePropertyArray*)UnmanagedObject.ToPointer();
    }

    public unsafe int Count
    {
      get { return Module1.DynPropertyArrayLength(GetImpObj()); }
    }

    public IEnumerator GetEnumerator()
    {
      return new DynamicBlockReferencePropertyCollectionEnumerator(this);
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.DynPropertyArrayRelease(GetImpObj());
    }
  }
}
