/*
 * Grip overrule whose methods call the native base grip handling. The constructor has the Overrule
 * base create a native grip overrule linked back to this object. Each method passes the entity's
 * native object along with the point collection's native array or the grip data's native handle.
 * Vectors are passed by the address of the parameter, reinterpreted as native vectors, and flag
 * enums are passed as int. CheckResult checks each returned status, and some calls also hand it
 * the point collection.
 */
using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  public abstract partial class GripOverrule
  {
    protected GripOverrule()
      : base("OdDbGripOverrule")
    {
    }

    public virtual unsafe void GetGripPoints(Entity entity, Point3dCollection gripPoints, IntegerCollection snapModes, IntegerCollection geometryIds)
    {
      Module1.CheckResult(Module1.GripOverrule_GetGripPoints((MgGripOverrule*)GetImpObj(), entity.GetImpObj(), gripPoints.NativeArray()), gripPoints);
    }

    public virtual unsafe void GetGripPoints(Entity entity, GripDataCollection grips, double curViewUnitSize, int gripSize, Vector3d curViewDir, GetGripPointsFlags bitFlags)
    {
      // The vector's address points at the parameter copy, which is valid only for the duration of
      // this call.
      Module1.CheckResult(Module1.GripOverrule_GetGripPoints((MgGripOverrule*)GetImpObj(), entity.GetImpObj(), (NativeGripDataArrayHandle*)grips.UnmanagedObject, curViewUnitSize, gripSize, (OdGeVector3d*)&curViewDir, (int)bitFlags));
    }

    public virtual unsafe void MoveGripPointsAt(Entity entity, GripDataCollection grips, Vector3d offset, MoveGripPointsFlags bitFlags)
    {
      Module1.CheckResult(Module1.GripOverrule_MoveGripPointsAt((MgGripOverrule*)GetImpObj(), entity.GetImpObj(), (NativeGripDataArrayHandle*)grips.UnmanagedObject, (OdGeVector3d*)&offset, (int)bitFlags));
    }

    public virtual unsafe void GetStretchPoints(Entity entity, Point3dCollection stretchPoints)
    {
      Module1.CheckResult(Module1.GripOverrule_GetStretchPoints((MgGripOverrule*)GetImpObj(), entity.GetImpObj(), stretchPoints.NativeArray()), stretchPoints);
    }
  }
}
