// Stand-in for the native CAD SDK: the full sub-entity path (OdDbFullSubentPath) and an entity's own
// sub-entity operations, which the sub-entity overrule's own implementations hand the call to. The
// stand-in's entities have no sub-entities: no path names one of theirs and no GS marker maps to one.
using System;

// The ids from the outermost insert down to the entity (an OdDbObjectIdArray), then the sub-entity id: its
// type and its GS marker index. src/Module1.Overrules.cs steps through an array of them by 12 bytes (32-bit): here
// the id array and the index are 64-bit wide.
internal struct OdDbFullSubentPath { internal DbObjectIdArray m_objectIds; internal OdDb.SubentType m_type; internal IntPtr m_index; }

internal static unsafe partial class Module1
{
  /// <summary>The entity the path ends at (the last of its ids), zero for none.</summary>
  private static IntPtr PathEntity(OdDbFullSubentPath* path)
  {
    int count = DbObjectIdArray_Length(&path->m_objectIds);
    return count == 0 ? IntPtr.Zero : DbObjectIdArray_GetAt(&path->m_objectIds, (uint)(count - 1));
  }

  /// <summary>The entity's answer to an operation on the paths: with none it has nothing to do; a path that
  /// ends at another entity is not its own; a path of its own names a sub-entity it does not have.</summary>
  private static OdResult EntitySubentPaths(OdDbEntity* entity, OdDbFullSubentPath* paths, int count)
  {
    for (int i = 0; i < count; i++)
      if (PathEntity(paths + i) != (IntPtr)entity)
        return OdResult.eInvalidInput;
    return count == 0 ? OdResult.eOk : OdResult.eNotApplicable;
  }

  /// <summary>OdDbEntity::getSubentPathsAtGsMarker: no GS marker maps to a sub-entity, so no paths.</summary>
  internal static OdResult EntityGetSubentPathsAtGsMarker(OdDbEntity* entity, OdDb.SubentType type, int gsMark, OdGePoint3d* pickPoint, OdGeMatrix3d* viewXform, OdDbFullSubentPathArray* subentPaths, DbObjectIdArray* entAndInsertStack)
  {
    DbFullSubentPathArray_Resize(subentPaths, 0);
    return OdResult.eOk;
  }

  // OdDbSubentityOverrule's own implementations hand the call to the entity; transformBy transforms it whole.
  internal static OdResult DbSubentityOverrule_DeleteSubentPaths(OdDbSubentityOverrule* overrule, OdDbEntity* entity, OdDbFullSubentPathArray* paths) { return EntitySubentPaths(entity, paths->data, paths->length); }
  internal static OdResult DbSubentityOverrule_TransformSubentPathsBy(OdDbSubentityOverrule* overrule, OdDbEntity* entity, OdDbFullSubentPathArray* paths, OdGeMatrix3d* xform) { return EntitySubentPaths(entity, paths->data, paths->length); }
  internal static OdResult DbSubentityOverrule_GetGripPointsAtSubentPath(OdDbSubentityOverrule* overrule, OdDbEntity* entity, OdDbFullSubentPath* path, NativeGripDataArrayHandle* grips, double curViewUnitSize, int gripSize, OdGeVector3d* curViewDir, uint bitflags) { return EntitySubentPaths(entity, path, 1); }
  internal static OdResult DbSubentityOverrule_MoveGripPointsAtSubentPaths(OdDbSubentityOverrule* overrule, OdDbEntity* entity, OdDbFullSubentPathArray* paths, NativeGripDataArrayHandle* gripAppData, OdGeVector3d* offset, uint bitflags) { return EntitySubentPaths(entity, paths->data, paths->length); }
  internal static OdResult DbSubentityOverrule_GetSubentPathsAtGsMarker(OdDbSubentityOverrule* overrule, OdDbEntity* entity, OdDb.SubentType type, int gsMark, OdGePoint3d* pickPoint, OdGeMatrix3d* viewXform, OdDbFullSubentPathArray* subentPaths, DbObjectIdArray* entAndInsertStack) { return EntityGetSubentPathsAtGsMarker(entity, type, gsMark, pickPoint, viewXform, subentPaths, entAndInsertStack); }
  internal static OdResult DbSubentityOverrule_GetGsMarkersAtSubentPath(OdDbSubentityOverrule* overrule, OdDbEntity* entity, OdDbFullSubentPath* path, OdGsMarkerArray* gsMarkers) { return EntitySubentPaths(entity, path, 1); }
  internal static OdResult DbSubentityOverrule_TransformBy(OdDbSubentityOverrule* overrule, OdDbEntity* entity, OdGeMatrix3d* xform) { return DbTransformOverrule_TransformBy(null, entity, xform); }
  internal static OdResult DbSubentityOverrule_GetSubentExtents(OdDbSubentityOverrule* overrule, OdDbEntity* entity, OdDbFullSubentPath* path, OdGeExtents3d* extents) { return EntitySubentPaths(entity, path, 1); }
  internal static OdResult DbSubentityOverrule_GetSubentClassId(OdDbSubentityOverrule* overrule, OdDbEntity* entity, OdDbFullSubentPath* path, void* classId) { return EntitySubentPaths(entity, path, 1); }
  internal static void DbSubentityOverrule_SubentGripStatus(OdDbSubentityOverrule* overrule, OdDbEntity* entity, OdDb.GripStat status, OdDbFullSubentPath* path) { }
}
