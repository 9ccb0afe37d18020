/*
 * Finds the sub-entity paths at a graphics marker: it passes the pick point, view transform and
 * insert stack to native code, then converts the returned path array to managed paths.
 */
using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  public abstract partial class Entity
  {
    public virtual unsafe FullSubentityPath[] GetSubentityPathsAtGraphicsMarker(SubentityType type, IntPtr gsMark, Point3d pickPoint, Matrix3d viewTransform, ObjectId[] entityAndInsertStack)
    {
      OdDbFullSubentPathArray paths = default(OdDbFullSubentPathArray);
      // A null stack becomes an empty array here, but native code still receives a null pointer
      // for it.
      DbObjectIdArray stack = Module1.IdArray(entityAndInsertStack ?? new ObjectId[0]);
      Module1.CheckResult(Module1.EntityGetSubentPathsAtGsMarker(GetImpObj(), (OdDb.SubentType)type, (int)gsMark, (OdGePoint3d*)&pickPoint, (OdGeMatrix3d*)&viewTransform, &paths, entityAndInsertStack == null ? null : &stack));
      return Module1.DbFullSubentPathArray_ToManaged(&paths);
    }
  }
}
