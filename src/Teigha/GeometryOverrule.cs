/*
 * Wraps a native geometry overrule and sets its filtering mode. SetCustomFilter and SetNoFilter
 * write 1 or 0 into the int at byte offset 8 of the native object. SetIdFilter instead hands the
 * id array to a Module1 helper.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.GraphicsInterface;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbGeometryOverrule")]
  public abstract partial class GeometryOverrule : Overrule
  {
    /// <summary>
    /// Used internally by the wrapper code, should not be called directly.
    /// </summary>
    internal GeometryOverrule(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdDbGeometryOverrule* GetImpObj()
    {
      return (OdDbGeometryOverrule*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// This writes straight into native memory with no function call, so it depends on the native
    /// object's field layout.
    /// </summary>
    public sealed override unsafe void SetCustomFilter()
    {
      *(int*)((byte*)GetImpObj() + 8) = 1;
    }

    public sealed override unsafe void SetIdFilter(ObjectId[] ids)
    {
      Module1.GeometryOverrule_SetIdFilter((MgGeometryOverruleBase*)GetImpObj(), ids);
    }

    public sealed override unsafe void SetNoFilter()
    {
      *(int*)((byte*)GetImpObj() + 8) = 0;
    }
  }
}
