// Stand-in for the native CAD SDK: the OdMg objects through which native code calls a managed drawable,
// context, light traits, stream buffer or overrule (their class, then the handle of the managed object),
// the runtime class descriptors isKindOf compares, and the id, sub-entity path and GS marker arrays the
// sub-entity overrule callbacks fill, and the database objects' own drawing (a circle's).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Teigha.DatabaseServices;

// A native drawable implemented by a managed Drawable: its class, the handle at 8, its GS node at 16.
internal unsafe struct OdMgGiDrawable { internal IntPtr m_state; internal void* pImpObj; internal OdGsCache* gsNode; }
internal sealed class MgDrawableState : NativeState { internal MgDrawableState() : base("AcGiDrawable") { } }
internal unsafe struct OdMgContext { internal IntPtr m_state; internal void* pImpObj; }
internal unsafe struct OdMgLightTraits { internal IntPtr m_state; internal void* pImpObj; }
namespace Teigha.Runtime { internal unsafe struct OdMgStreamBuf { internal System.IntPtr m_state; internal void* pImpObj; } }
internal struct MgDrawableOverrule { internal IntPtr m_state; }
internal struct MgSubentityOverrule { internal IntPtr m_state; }
internal struct OdGiDrawableOverrule { internal IntPtr m_state; }
internal struct OdDbSubentityOverrule { internal IntPtr m_state; }
internal struct OdGsCache { internal IntPtr m_state; }
internal struct StreamBufGCHandle { internal IntPtr m_handle; }
internal struct StreamBufImpl { internal IntPtr m_state; }
internal struct ContextImpl { internal IntPtr m_state; }
internal struct DrawableImpl { internal IntPtr m_state; }
internal struct MgDrawableOverruleBase { internal IntPtr m_state; }
internal struct DrawableOverruleImpl { internal IntPtr m_state; }
internal struct DrawableTraitsImpl { internal IntPtr m_state; }
internal struct LightTraitsImpl { internal IntPtr m_state; }
internal struct MgSubentityOverruleBase { internal IntPtr m_state; }
internal struct SubentityOverruleGCHandle { internal IntPtr m_handle; }
internal struct SubentityOverruleImpl { internal IntPtr m_state; }

// OdDbFullSubentPathArray and OdGsMarkerArray: elements in unmanaged memory.
internal unsafe struct OdDbFullSubentPathArray { internal OdDbFullSubentPath* data; internal int length; }
internal unsafe struct OdGsMarkerArray { internal int* data; internal int length; }

internal static partial class OdDb
{
  internal enum SubentType { }
  internal enum GripStat { }
}

internal static unsafe partial class Module1
{
  static readonly Dictionary<string, IntPtr> s_classes = new Dictionary<string, IntPtr>();

  // The class descriptor of a native class (one per class, made when first asked for).
  static OdRxClass* RxClass(string className)
  {
    IntPtr descriptor;
    if (!s_classes.TryGetValue(className, out descriptor))
      s_classes[className] = descriptor = (IntPtr)Construct(@new(16), new NativeState(className));
    return (OdRxClass*)descriptor;
  }

  // OdGiSubEntityTraits::desc()
  internal static OdRxClass* GiSubEntityTraits_Desc() { return RxClass("OdGiSubEntityTraits"); }

  // OdRxObject::isKindOf: the object's class or one of its parents is the described class.
  internal static bool RxObject_IsKindOf(OdRxObject* obj, OdRxClass* descriptor)
  {
    string wanted = State<NativeState>(descriptor).ClassName;
    for (string name = RxClassName(obj); name != null; name = RxParentClassName(name))
      if (name == wanted)
        return true;
    return false;
  }

  // OdCmEntityColor::setColorIndex: by colour index (method byte 0xC3), the index in the low bits.
  internal static void CmEntityColor_SetColorIndex(uint* color, short colorIndex) { *color = 0xC3000000u | (ushort)colorIndex; }

  // The destructors of the OdMg overrule, light traits and their bases: the stand-in keeps nothing in them.
  internal static void DrawableOverrule_dtor(MgDrawableOverruleBase* overrule) { }
  internal static void SubentityOverrule_dtor(MgSubentityOverruleBase* overrule) { }
  internal static void MgLightTraits_Destroy(OdMgLightTraits* traits) { FreeImpObj(&traits->pImpObj); }
  internal static void RxOverrule_Destroy(OdRxOverrule* overrule) { }

  // OdDbObjectIdArray (an OdArray buffer: the logical length 4 bytes before the data).
  internal static int DbObjectIdArray_Length(DbObjectIdArray* ids) { return *(int*)((byte*)*(IntPtr*)ids - 4); }
  internal static IntPtr DbObjectIdArray_GetAt(DbObjectIdArray* ids, uint index) { return ((IntPtr*)*(IntPtr*)ids)[index]; }

  // OdDbFullSubentPathArray::resize and at.
  internal static void DbFullSubentPathArray_Resize(OdDbFullSubentPathArray* paths, uint length)
  {
    paths->data = (OdDbFullSubentPath*)NativeMemory.Realloc(paths->data, (nuint)(Math.Max(length, 1) * sizeof(OdDbFullSubentPath)));
    for (int i = paths->length; i < length; i++)
      paths->data[i] = default(OdDbFullSubentPath);
    paths->length = (int)length;
  }

  internal static OdDbFullSubentPath* DbFullSubentPathArray_At(OdDbFullSubentPathArray* paths, uint index) { return paths->data + index; }

  internal static FullSubentityPath[] DbFullSubentPathArray_ToManaged(OdDbFullSubentPathArray* paths)
  {
    var result = new FullSubentityPath[paths->length];
    for (int i = 0; i < result.Length; i++)
      result[i] = new FullSubentityPath((IntPtr)(paths->data + i));
    return result;
  }

  // OdGsMarkerArray::resize and at.
  internal static void GsMarkerArray_Resize(OdGsMarkerArray* markers, uint length)
  {
    markers->data = (int*)NativeMemory.Realloc(markers->data, (nuint)(Math.Max(length, 1) * sizeof(int)));
    for (int i = markers->length; i < length; i++)
      markers->data[i] = 0;
    markers->length = (int)length;
  }

  internal static int* GsMarkerArray_At(OdGsMarkerArray* markers, uint index) { return markers->data + index; }

  // new OdMgGiDrawable(drawable): the native drawable that holds the handle of a managed one; and its release.
  internal static OdMgGiDrawable* NewMgGiDrawable(Teigha.GraphicsInterface.Drawable drawable)
  {
    var native = (OdMgGiDrawable*)Construct(@new((ulong)sizeof(OdMgGiDrawable)), new MgDrawableState());
    native->pImpObj = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(drawable));
    return native;
  }

  internal static void ReleaseMgGiDrawable(OdMgGiDrawable* native)
  {
    FreeImpObj(&native->pImpObj);
    OdRxObjectRelease((OdRxObject*)native);
  }

  // OdDbObject's own drawing: the stand-in's objects set no attributes and draw nothing in a viewport; in the world
  // a circle draws its stored radius at the origin, normal z (the stand-in keeps no centre or normal), the rest nothing.
  internal static uint DbObjectSubSetAttributes(OdDbObject* obj, OdGiDrawableTraits* traits) { return 0; }
  internal static bool DbObjectSubWorldDraw(OdDbObject* obj, OdGiWorldDraw* wd)
  {
    if (RxClassName((OdRxObject*)obj) != "AcDbCircle")
      return true;
    OdGePoint3d center = default(OdGePoint3d);
    OdGeVector3d normal = new OdGeVector3d { z = 1 };
    GiGeometryCircle((OdGiGeometry*)GiWorldDrawGeometry(wd), &center, CircleNative.GetRadius((OdDbCircle*)obj), &normal);
    return true;
  }
  internal static void DbObjectSubViewportDraw(OdDbObject* obj, OdGiViewportDraw* vd) { }
  internal static uint DbObjectSubViewportDrawLogicalFlags(OdDbObject* obj, OdGiViewportDraw* vd) { return 0; }
}
