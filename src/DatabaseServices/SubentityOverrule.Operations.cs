/*
 * Base behaviour for a subentity overrule. Each virtual method turns its managed arguments into
 * native arrays or structures, calls the native base implementation through the overrule's own
 * native object, and throws through CheckResult when the status is not eOk. Overriding methods can
 * call these to fall back on the default handling. Path arrays are built with SubentPathArray,
 * single paths are copied into a native value on the stack, and native results are converted back
 * into managed arrays.
 */
using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  public abstract partial class SubentityOverrule
  {
    protected SubentityOverrule()
      : base("OdDbSubentityOverrule")
    {
    }

    /// <summary>
    /// Casts the wrapped pointer to the overrule's native type; every method below reaches the
    /// native base through it.
    /// </summary>
    private unsafe MgSubentityOverrule* Mg()
    {
      return (MgSubentityOverrule*)GetImpObj();
    }

    public virtual unsafe void DeleteSubentPaths(Entity entity, FullSubentityPath[] paths)
    {
      OdDbFullSubentPathArray native = Module1.SubentPathArray(paths);
      Module1.CheckResult(Module1.SubentityOverruleDeleteSubentPathsBase(Mg(), entity.GetImpObj(), &native));
    }

    public virtual unsafe void TransformSubentPathsBy(Entity entity, FullSubentityPath[] paths, Matrix3d transform)
    {
      OdDbFullSubentPathArray native = Module1.SubentPathArray(paths);
      Module1.CheckResult(Module1.SubentityOverruleTransformSubentPathsByBase(Mg(), entity.GetImpObj(), &native, (OdGeMatrix3d*)&transform));
    }

    public virtual unsafe void GetGripPointsAtSubentPath(Entity entity, FullSubentityPath path, GripDataCollection grips, double curViewUnitSize, int gripSize, Vector3d curViewDir, GetGripPointsFlags bitFlags)
    {
      // The native path lives on the stack and is filled by CopyToUnmanagedObject, so it lasts
      // only for this call.
      OdDbFullSubentPath native = default(OdDbFullSubentPath);
      path.CopyToUnmanagedObject(new IntPtr(&native));
      Module1.CheckResult(Module1.SubentityOverruleGetGripPointsAtSubentPathBase(Mg(), entity.GetImpObj(), &native, (NativeGripDataArrayHandle*)grips.UnmanagedObject, curViewUnitSize, gripSize, (OdGeVector3d*)&curViewDir, (uint)bitFlags));
    }

    public virtual unsafe void MoveGripPointsAtSubentPaths(Entity entity, FullSubentityPath[] paths, GripDataCollection grips, Vector3d offset, MoveGripPointsFlags bitFlags)
    {
      OdDbFullSubentPathArray native = Module1.SubentPathArray(paths);
      Module1.CheckResult(Module1.SubentityOverruleMoveGripPointsAtSubentPathsBase(Mg(), entity.GetImpObj(), &native, (NativeGripDataArrayHandle*)grips.UnmanagedObject, (OdGeVector3d*)&offset, (uint)bitFlags));
    }

    public virtual unsafe FullSubentityPath[] GetSubentPathsAtGsMarker(Entity entity, SubentityType type, IntPtr gsMark, Point3d pickPoint, Matrix3d viewTransform, ObjectId[] entityAndInsertStack)
    {
      OdDbFullSubentPathArray paths = default(OdDbFullSubentPathArray);
      // A null stack still builds an empty native array here, but the call below then receives a
      // null pointer instead of it, so null and an empty array reach the native side differently.
      DbObjectIdArray stack = Module1.IdArray(entityAndInsertStack ?? new ObjectId[0]);
      // The marker is narrowed from IntPtr to int for the native call.
      Module1.CheckResult(Module1.SubentityOverruleGetSubentPathsAtGsMarkerBase(Mg(), entity.GetImpObj(), (OdDb.SubentType)type, (int)gsMark, (OdGePoint3d*)&pickPoint, (OdGeMatrix3d*)&viewTransform, &paths, entityAndInsertStack == null ? null : &stack));
      return Module1.DbFullSubentPathArray_ToManaged(&paths);
    }

    public virtual unsafe IntPtr[] GetGsMarkersAtSubentPath(Entity entity, FullSubentityPath subPath)
    {
      OdDbFullSubentPath native = default(OdDbFullSubentPath);
      subPath.CopyToUnmanagedObject(new IntPtr(&native));
      OdGsMarkerArray markers = default(OdGsMarkerArray);
      Module1.CheckResult(Module1.SubentityOverruleGetGsMarkersAtSubentPathBase(Mg(), entity.GetImpObj(), &native, &markers));
      // Copies each native marker into an IntPtr in the same order; a native array of length 3
      // gives three entries.
      var result = new IntPtr[markers.length];
      for (int i = 0; i < result.Length; i++)
        result[i] = new IntPtr(markers.data[i]);
      return result;
    }
  }
}
