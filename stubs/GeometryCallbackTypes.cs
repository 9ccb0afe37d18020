// Stand-in for the native CAD SDK: the native types the geometry callbacks (src/Visual_C/Module1.Geometry.cs)
// name: Ge smart pointers and arrays, cell ranges, audit info, reactors and the std::map keyed by database
// they walk; opaque where only their address is handed on.
using System;
using System.Runtime.InteropServices;

internal struct xz { internal IntPtr m_state; }
internal struct OdGeCurve2dPtr { internal IntPtr m_state; }
internal struct OdGeCurve3dPtr { internal IntPtr m_state; }
internal struct DatabaseReactorImplObject { internal IntPtr m_state; }
internal struct UnMgdDatabaseEventImplObject { internal IntPtr m_state; }
internal struct DbObjectIdArray { internal IntPtr m_data; }
internal struct OdCellRange { internal int m_topRow, m_leftColumn, m_bottomRow, m_rightColumn; }
internal struct OdGeBoundBlock2d { internal IntPtr m_state; }
internal struct OdDbAuditInfo { internal IntPtr m_state; }
internal struct OdAuditInfo { internal IntPtr m_state; }
internal struct OdDbDatabaseReactor { internal IntPtr m_state; }
internal struct OdEditorReactor { internal IntPtr m_state; }
internal struct OdRxEventReactor { internal IntPtr m_state; }

namespace Teigha.DatabaseServices
{
  internal struct ToOdCellRange { internal int m_topRow, m_leftColumn, m_bottomRow, m_rightColumn; }

  /// <summary>The native database reactor of one database's managed events: its handle at +16.</summary>
  internal struct CDatabaseReactorImpl
  {
    internal IntPtr m_vtbl;
    internal IntPtr m_pDb;
    internal long m_pEventWrapper;
  }
}

namespace std
{
  internal struct DatabaseMapTreeIterator { internal IntPtr m_node; }
  internal struct DatabaseMap { internal IntPtr m_state; }
  internal struct DatabaseMapIterator { internal IntPtr m_node; }
  internal struct DatabasePointerLess { }
  internal struct DatabaseMapConstIterator { internal IntPtr m_node; }
  internal struct DatabaseMapPair { internal IntPtr m_value; }
  internal struct DatabaseMapPairAllocator { }
  internal struct zg { internal IntPtr m_state; }
  internal struct DatabaseMapNodeAllocator { }
  internal struct DatabaseMapTreeNode
  {
    internal struct _Node { internal IntPtr m_left; }
  }
}

internal static unsafe partial class Module1
{
  // The world geometry's OdMgGeometry base destructor: let go of the managed geometry.
  internal static void MgGeometryForWorldGeometry_Destroy(Teigha.GraphicsInterface.OdMgGeometryForWorldGeometry* geometry) { FreeImpObj(&geometry->pImpObj); }

  // The destructors of Ge entities, intervals, curve boundaries and audit info: the object's state goes.
  internal static void GeEntity2d_Destroy(OdGeEntity2d* entity) { DestructNative(entity); }
  internal static void GeEntity3d_Destroy(OdGeEntity3d* entity) { DestructNative(entity); }
  internal static void GeCurveBoundary_Destroy(OdGeCurveBoundary* boundary) { DestructNative(boundary); }
  internal static void GeInterval_Destroy(OdGeInterval* interval) { DestructNative(interval); }
  internal static void AuditInfo_Destroy(OdAuditInfo* auditInfo) { DestructNative(auditInfo); }

  static void DestructNative(void* p)
  {
    if (*(IntPtr*)p != IntPtr.Zero)
      GCHandle.FromIntPtr(*(IntPtr*)p).Free();
    *(IntPtr*)p = IntPtr.Zero;
  }

  // OdGeInterval(tol): an unbounded interval.
  internal static void GeInterval_ConstructWithTolerance(OdGeInterval* interval, double tolerance)
  {
    // The tolerance argument is ignored here, whereas OdGeInterval keeps it and uses it in its
    // comparisons.
    Construct(interval, new GeIntervalState { Lower = double.NegativeInfinity, Upper = double.PositiveInfinity });
  }

  // ~CUnMgdDatabaseEventImpl: the stand-in's reactor keeps nothing beside its block.
  internal static void CUnMgdDatabaseEventImpl_Destroy(Teigha.DatabaseServices.CUnMgdDatabaseEventImpl* reactor) { }

  // OdArray buffer: a 16-byte header (references, grow length, physical and logical length), then the data.
  internal static void* ArrayXz_AllocateBuffer(uint physicalLength, int growLength)
  {
    int* header = (int*)@new(16 + (ulong)physicalLength * 8);
    header[0] = 1;
    header[1] = growLength;
    header[2] = (int)physicalLength;
    return header;
  }

  // OdSharedPtr<OdGeCurve3d> assignment: the object and its reference count (words 0 and 4) are shared.
  internal static void GeCurve3dSharedPtr_Assign(OdGeCurve3dPtr* target, OdGeCurve3dPtr* source)
  {
    *(int*)target = *(int*)source;
    *(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
    // The object the target held before keeps its count here, whereas OdSharedPtr's assignment
    // first releases it and deletes it when the count reaches zero.
    if (*(int*)((byte*)source + 4) != 0)
      ++*(int*)*(int*)((byte*)source + 4);
  }

  internal static void GeCurve3dSharedPtrAllocator_Copy(OdGeCurve3dPtr* target, OdGeCurve3dPtr* source, uint count)
  {
    for (uint i = 0; i < count; i++)
      GeCurve3dSharedPtr_Assign((OdGeCurve3dPtr*)((byte*)target + i * 8), (OdGeCurve3dPtr*)((byte*)source + i * 8));
  }

  // std::map iterator ++ and -- over the tree's nodes: left at 0, parent at 4, right at 8, nil flag at 21.
  internal static void DatabaseMapConstIterator_Increment(std.DatabaseMapConstIterator* iterator)
  {
    byte* node = (byte*)*(int*)iterator;
    if (node[21] != 0)
      return;
    byte* right = (byte*)*(int*)(node + 8);
    if (right[21] == 0)
    {
      for (node = right; ((byte*)*(int*)node)[21] == 0; node = (byte*)*(int*)node) { }
    }
    else
    {
      byte* parent;
      while ((parent = (byte*)*(int*)(node + 4))[21] == 0 && node == (byte*)*(int*)(parent + 8))
        node = parent;
      node = parent;
    }
    *(int*)iterator = (int)node;
  }

  internal static void DatabaseMapConstIterator_Decrement(std.DatabaseMapConstIterator* iterator)
  {
    byte* node = (byte*)*(int*)iterator;
    if (node[21] != 0)
    {
      *(int*)iterator = *(int*)(node + 8);
      return;
    }
    byte* left = (byte*)*(int*)node;
    if (left[21] == 0)
    {
      for (node = left; ((byte*)*(int*)(node + 8))[21] == 0; node = (byte*)*(int*)(node + 8)) { }
    }
    else
    {
      byte* parent;
      while ((parent = (byte*)*(int*)(node + 4))[21] == 0 && node == (byte*)*(int*)parent)
        node = parent;
      node = parent;
    }
    *(int*)iterator = (int)node;
  }
}
