/*
 * Managed overrule for object snap points, created under the native class name OdDbOsnapOverrule,
 * and subclasses cannot replace its three filter setters. Each GetObjectSnapPoints overload runs
 * the native base snap point call and passes its result, together with snapPoints, to
 * Module1.CheckResult. The second overload also hands over the insertion matrix.
 */
using System;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbOsnapOverrule")]
  public abstract partial class OsnapOverrule : Overrule
  {
    protected OsnapOverrule()
      : base("OdDbOsnapOverrule")
    {
    }

    internal OsnapOverrule(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public sealed override unsafe void SetCustomFilter()
    {
      *(int*)((byte*)GetImpObj() + 8) = 1;
    }

    public sealed override unsafe void SetIdFilter(ObjectId[] ids)
    {
      Module1.SetOverruleIds(GetImpObj(), ids);
    }

    public sealed override unsafe void SetNoFilter()
    {
      *(int*)((byte*)GetImpObj() + 8) = 0;
    }

    /// <summary>
    /// The points and matrix are by-value parameter copies, so their addresses can go straight to
    /// native code without pinning; snapPoints is passed as its native array.
    /// </summary>
    public virtual unsafe void GetObjectSnapPoints(Entity entity, ObjectSnapModes snapMode, IntPtr gsSelectionMark, Point3d pickPoint, Point3d lastPoint, Matrix3d viewTransform, Point3dCollection snapPoints, IntegerCollection geometryIds)
    {
      Module1.CheckResult(Module1.MgOsnapOverrule_GetObjectSnapPointsBase((MgOsnapOverrule*)UnmanagedObject, entity.GetImpObj(), (OdDb.OsnapMode)snapMode, (int)gsSelectionMark, (OdGePoint3d*)&pickPoint, (OdGePoint3d*)&lastPoint, (OdGeMatrix3d*)&viewTransform, snapPoints.NativeArray()), snapPoints);
    }

    public virtual unsafe void GetObjectSnapPoints(Entity entity, ObjectSnapModes snapMode, IntPtr gsSelectionMark, Point3d pickPoint, Point3d lastPoint, Matrix3d viewTransform, Point3dCollection snapPoints, IntegerCollection geometryIds, Matrix3d insertionMat)
    {
      // Works like the overload above, with the insertion matrix added by address as the last
      // native argument.
      Module1.CheckResult(Module1.MgOsnapOverrule_GetObjectSnapPointsBase((MgOsnapOverrule*)UnmanagedObject, entity.GetImpObj(), (OdDb.OsnapMode)snapMode, (int)gsSelectionMark, (OdGePoint3d*)&pickPoint, (OdGePoint3d*)&lastPoint, (OdGeMatrix3d*)&viewTransform, snapPoints.NativeArray(), (OdGeMatrix3d*)&insertionMat), snapPoints);
    }
  }
}
