// Stand-in for the native CAD SDK: the native types the geometry callbacks (src/Visual_C/Module1.Geometry.cs)
// name: Ge smart pointers and arrays, cell ranges, audit info, reactors and the std::set of databases they walk; opaque where only
// their address is handed on.
#pragma warning disable CS8981 // the native names are the ones the code uses
using System;
using System.Runtime.InteropServices;

internal struct xz { internal IntPtr m_state; }
internal struct ya { internal IntPtr m_state; }
internal struct yb { internal IntPtr m_state; }
internal struct yv { internal IntPtr m_state; }
internal struct yx { internal IntPtr m_state; }
internal struct cd { internal IntPtr m_data; }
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
  internal struct yn { internal IntPtr m_node; }
  internal struct yu { internal IntPtr m_state; }
  internal struct ym { internal IntPtr m_node; }
  internal struct yp { }
  internal struct za { internal IntPtr m_node; }
  internal struct zb { internal IntPtr m_value; }
  internal struct zc { }
  internal struct zg { internal IntPtr m_state; }
  internal struct zi { }
  internal struct zh
  {
    internal struct _Node { internal IntPtr m_left; }
  }
}

internal static unsafe partial class Module1
{
  // ~OdMgWorldGeometry: let go of the managed geometry.
  internal static void hrd(Teigha.GraphicsInterface.xt* geometry) { FreeImpObj(&geometry->pImpObj); }

  // The destructors of Ge entities, intervals, curve boundaries and audit info: the object's state goes.
  internal static void nnq(OdGeEntity2d* entity) { DestructNative(entity); }
  internal static void nhy(OdGeEntity3d* entity) { DestructNative(entity); }
  internal static void ntq(OdGeCurveBoundary* boundary) { DestructNative(boundary); }
  internal static void nut(OdGeInterval* interval) { DestructNative(interval); }
  internal static void opm(OdAuditInfo* auditInfo) { DestructNative(auditInfo); }

  static void DestructNative(void* p)
  {
    if (*(IntPtr*)p != IntPtr.Zero)
      GCHandle.FromIntPtr(*(IntPtr*)p).Free();
    *(IntPtr*)p = IntPtr.Zero;
  }

  // OdGeInterval(tol): an unbounded interval.
  internal static void npt(OdGeInterval* interval, double tolerance)
  {
    Construct(interval, new GeIntervalState { Lower = double.NegativeInfinity, Upper = double.PositiveInfinity });
  }

  // ~CUnMgdDatabaseEventImpl: the stand-in's reactor keeps nothing beside its block.
  internal static void hzm(Teigha.DatabaseServices.CUnMgdDatabaseEventImpl* reactor) { }

  // OdArray buffer: a 16-byte header (references, grow length, physical and logical length), then the data.
  internal static void* hsd(uint physicalLength, int growLength)
  {
    int* header = (int*)@new(16 + (ulong)physicalLength * 8);
    header[0] = 1;
    header[1] = growLength;
    header[2] = (int)physicalLength;
    return header;
  }

  // OdSharedPtr<OdGeCurve3d> copy: the object and its reference count (words 0 and 4) are shared.
  internal static void hsw(yb* target, yb* source)
  {
    *(int*)target = *(int*)source;
    *(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
    if (*(int*)((byte*)source + 4) != 0)
      ++*(int*)*(int*)((byte*)source + 4);
  }

  internal static void hsz(yb* target, yb* source, uint count)
  {
    for (uint i = 0; i < count; i++)
      hsw((yb*)((byte*)target + i * 8), (yb*)((byte*)source + i * 8));
  }

  // std::set iterator ++ and -- over the tree's nodes: left at 0, parent at 4, right at 8, nil flag at 21.
  internal static void ibm(std.za* iterator)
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

  internal static void ibs(std.za* iterator)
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
