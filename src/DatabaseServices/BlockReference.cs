/*
 * Wraps a native block reference entity and exposes its dynamic block properties. Each read of
 * DynamicBlockReferencePropertyCollection builds a new native property array from this reference
 * and hands it to a collection created with autoDelete true.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbBlockReference")]
  public partial class BlockReference : Entity
  {
    protected internal BlockReference(IntPtr unmanagedObjPtr, bool autoDelete)
      : base(unmanagedObjPtr, autoDelete)
    {
    }

    internal unsafe OdDbBlockReference* GetImpObj()
    {
      return (OdDbBlockReference*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// The dynamic block properties of this reference.
    /// </summary>
    public unsafe DynamicBlockReferencePropertyCollection DynamicBlockReferencePropertyCollection
    {
      get { return new DynamicBlockReferencePropertyCollection(new IntPtr(Module1.NewDynPropertyArray(GetImpObj())), true); }
    }
  }
}
