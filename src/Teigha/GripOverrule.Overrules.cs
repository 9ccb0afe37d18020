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

    public abstract void GetGripPoints(Entity entity, Point3dCollection gripPoints, IntegerCollection snapModes, IntegerCollection geometryIds);
    public abstract void GetGripPoints(Entity entity, GripDataCollection grips, double curViewUnitSize, int gripSize, Vector3d curViewDir, GetGripPointsFlags bitFlags);
    public abstract void MoveGripPointsAt(Entity entity, GripDataCollection grips, Vector3d offset, MoveGripPointsFlags bitFlags);
    public abstract void GetStretchPoints(Entity entity, Point3dCollection stretchPoints);
  }
}
