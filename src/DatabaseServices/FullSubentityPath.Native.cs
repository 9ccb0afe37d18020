/*
 * Converts a full sub-entity path in both directions between this managed struct and the native
 * path it points at, field by field.
 */
using System;

namespace Teigha.DatabaseServices
{
  public partial struct FullSubentityPath
  {
    // The native path's parts: the ids from the outermost insert down to the entity, then the sub-entity id.
    private ObjectId[] m_ids;
    private SubentityType m_type;
    private IntPtr m_index;

    /// <summary>
    /// Each id is copied into a new managed array, so later changes to the native path don't show
    /// in this struct.
    /// </summary>
    internal unsafe FullSubentityPath(IntPtr unmanagedPath)
    {
      OdDbFullSubentPath* path = (OdDbFullSubentPath*)unmanagedPath.ToPointer();
      m_ids = new ObjectId[Module1.DbObjectIdArray_Length(&path->m_objectIds)];
      for (int i = 0; i < m_ids.Length; i++)
        m_ids[i] = new ObjectId(Module1.DbObjectIdArray_GetAt(&path->m_objectIds, (uint)i));
      m_type = (SubentityType)path->m_type;
      m_index = path->m_index;
    }

    internal unsafe void CopyToUnmanagedObject(IntPtr unmanagedPath)
    {
      OdDbFullSubentPath* path = (OdDbFullSubentPath*)unmanagedPath.ToPointer();
      // A default struct has null ids, and those are written out as an empty array.
      path->m_objectIds = Module1.IdArray(m_ids ?? new ObjectId[0]);
      path->m_type = (OdDb.SubentType)m_type;
      path->m_index = m_index;
    }
  }
}
