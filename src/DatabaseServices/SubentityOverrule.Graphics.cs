using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  // Shell (graphics): the members the sub-entity overrule callbacks call; the overrules area writes the class.
  public abstract partial class SubentityOverrule
  {
    public virtual void DeleteSubentPaths(Entity entity, FullSubentityPath[] paths) { throw Shell(); }
    public virtual void TransformSubentPathsBy(Entity entity, FullSubentityPath[] paths, Matrix3d transform) { throw Shell(); }
    public virtual void GetGripPointsAtSubentPath(Entity entity, FullSubentityPath path, GripDataCollection grips, double curViewUnitSize, int gripSize, Vector3d curViewDir, GetGripPointsFlags bitFlags) { throw Shell(); }
    public virtual void MoveGripPointsAtSubentPaths(Entity entity, FullSubentityPath[] paths, GripDataCollection grips, Vector3d offset, MoveGripPointsFlags bitFlags) { throw Shell(); }
    public virtual FullSubentityPath[] GetSubentPathsAtGsMarker(Entity entity, SubentityType type, IntPtr gsMark, Point3d pickPoint, Matrix3d viewTransform, ObjectId[] entityAndInsertStack) { throw Shell(); }
    public virtual IntPtr[] GetGsMarkersAtSubentPath(Entity entity, FullSubentityPath subPath) { throw Shell(); }

    static System.Exception Shell()
    {
      return new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet, "Shell: its own area writes it.");
    }
  }
}
