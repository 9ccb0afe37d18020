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
  internal static OdResult DbSubentityOverrule_DeleteSubentPaths(OdDbSubentityOverrule* o, OdDbEntity* e, OdDbFullSubentPathArray* paths) { return EntitySubentPaths(e, paths->data, paths->length); }
  internal static OdResult DbSubentityOverrule_TransformSubentPathsBy(OdDbSubentityOverrule* o, OdDbEntity* e, OdDbFullSubentPathArray* paths, OdGeMatrix3d* xform) { return EntitySubentPaths(e, paths->data, paths->length); }
  internal static OdResult DbSubentityOverrule_GetGripPointsAtSubentPath(OdDbSubentityOverrule* o, OdDbEntity* e, OdDbFullSubentPath* path, NativeGripDataArrayHandle* grips, double curViewUnitSize, int gripSize, OdGeVector3d* curViewDir, uint bitflags) { return EntitySubentPaths(e, path, 1); }
  internal static OdResult DbSubentityOverrule_MoveGripPointsAtSubentPaths(OdDbSubentityOverrule* o, OdDbEntity* e, OdDbFullSubentPathArray* paths, NativeGripDataArrayHandle* gripAppData, OdGeVector3d* offset, uint bitflags) { return EntitySubentPaths(e, paths->data, paths->length); }
  internal static OdResult DbSubentityOverrule_GetSubentPathsAtGsMarker(OdDbSubentityOverrule* o, OdDbEntity* e, OdDb.SubentType type, int gsMark, OdGePoint3d* pickPoint, OdGeMatrix3d* viewXform, OdDbFullSubentPathArray* subentPaths, DbObjectIdArray* entAndInsertStack) { return EntityGetSubentPathsAtGsMarker(e, type, gsMark, pickPoint, viewXform, subentPaths, entAndInsertStack); }
  internal static OdResult DbSubentityOverrule_GetGsMarkersAtSubentPath(OdDbSubentityOverrule* o, OdDbEntity* e, OdDbFullSubentPath* path, OdGsMarkerArray* gsMarkers) { return EntitySubentPaths(e, path, 1); }
  internal static OdResult DbSubentityOverrule_TransformBy(OdDbSubentityOverrule* o, OdDbEntity* e, OdGeMatrix3d* xform) { return DbTransformOverrule_TransformBy(null, e, xform); }
  internal static OdResult DbSubentityOverrule_GetSubentExtents(OdDbSubentityOverrule* o, OdDbEntity* e, OdDbFullSubentPath* path, OdGeExtents3d* extents) { return EntitySubentPaths(e, path, 1); }
  internal static OdResult DbSubentityOverrule_GetSubentClassId(OdDbSubentityOverrule* o, OdDbEntity* e, OdDbFullSubentPath* path, void* classId) { return EntitySubentPaths(e, path, 1); }
  internal static void DbSubentityOverrule_SubentGripStatus(OdDbSubentityOverrule* o, OdDbEntity* e, OdDb.GripStat status, OdDbFullSubentPath* path) { }
}
