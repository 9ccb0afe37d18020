// Stand-in for the native CAD SDK: the overrule registry (overrules added per runtime class, the global
// overruling switch, the filters), the native overrules that hold a caller's managed overrule, the base
// behaviour the overrules forward to, and the other natives src/Module1.Overrules.cs names.
global using MgGripOverrule = Teigha.DatabaseServices.MgGripOverrule;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Teigha.DatabaseServices
{
  internal struct MgObjectOverrule { internal IntPtr m_state; }
  internal struct MgPropertiesOverrule { internal IntPtr m_state; }
  internal struct MgOsnapOverrule { internal IntPtr m_state; }
  internal struct MgTransformOverrule { internal IntPtr m_state; }
}

namespace std
{
  internal unsafe struct agt { internal void* m_ptr; }
  internal unsafe struct agu { internal void* m_ptr; }
}

internal static partial class OdDb
{
  internal enum OsnapMode
  {
    kOsModeEnd = 1,
    kOsModeMid = 2,
    kOsModeCen = 3,
    kOsModeNode = 4,
    kOsModeQuad = 5,
    kOsModeIntersec = 6,
    kOsModeIns = 7,
    kOsModePerp = 8,
    kOsModeTan = 9,
    kOsModeNear = 10,
  }
}

internal struct OdDbGripData { internal IntPtr m_state; }
internal unsafe struct OdDbGripDataPtr { internal OdDbGripData* m_pData; internal uint* m_pRefs; }
internal struct OdRxOverrule { internal IntPtr m_state; }
internal struct OdDbGeometryOverrule { internal IntPtr m_state; }
internal struct MgGeometryOverrule { internal IntPtr m_state; }
internal struct MgGeometryOverruleBase { internal IntPtr m_state; }
internal struct GeometryOverruleGCHandle { internal IntPtr m_owner; }
internal struct GeometryOverruleImpl { internal IntPtr m_state; }
internal struct GripOverruleGCHandle { internal IntPtr m_owner; }
internal struct OdDbTransformOverrule { internal IntPtr m_state; }
internal struct OdDbObjectOverrule { internal IntPtr m_state; }
internal struct OdDbPropertiesOverrule { internal IntPtr m_state; }
internal struct OdDbOsnapOverrule { internal IntPtr m_state; }
internal struct OdDbGripOverrule { internal IntPtr m_state; }
internal struct OdDbHighlightOverrule { internal IntPtr m_state; }
internal struct NativeSubentityOverruleHandle { internal IntPtr m_state; }
internal struct NativeDrawableOverruleHandle { internal IntPtr m_state; }
internal struct ExHostAppServices { internal IntPtr m_state; }
internal struct ExSystemServices { internal IntPtr m_state; }
internal struct OdDbMgdPointRef { internal IntPtr m_state; }
internal struct OdDbTransactionManagerImpl { internal IntPtr m_state; }
internal struct OdTransactionImpl { internal IntPtr m_state; }
internal struct OdFlatMemStream { internal IntPtr m_state; }
internal struct OdRectangle3d { internal OdGePoint3d lowLeft, lowRight, upLeft, upRight; }
internal struct OdRxIterator { internal IntPtr m_state; }
internal struct OdDbSubentId { internal IntPtr m_state; }
internal enum OdCodePageId { }
internal struct MgGripOverruleBase { internal IntPtr m_state; }
internal struct MgHighlightOverruleBase { internal IntPtr m_state; }
/// <summary>The managed object overrule an MgObjectOverrule keeps: a handle to it.</summary>
internal struct ObjectOverruleGCHandle { internal IntPtr m_handle; }
internal struct PropertiesOverruleGCHandle { internal IntPtr m_handle; }
internal struct OsnapOverruleGCHandle { internal IntPtr m_handle; }
internal struct TransformOverruleGCHandle { internal IntPtr m_handle; }
internal struct MgObjectOverruleBase { internal IntPtr m_state; }
internal struct ObjectOverruleImpl { internal IntPtr m_state; }
internal struct MgPropertiesOverruleBase { internal IntPtr m_state; }
internal struct PropertiesOverruleImpl { internal IntPtr m_state; }
internal struct StaticFlatMemStream { internal IntPtr m_state; }
internal struct MgOsnapOverruleBase { internal IntPtr m_state; }
internal struct OsnapOverruleImpl { internal IntPtr m_state; }
internal struct TransactionManagerImplObject { internal IntPtr m_state; }
internal struct MgTransformOverruleBase { internal IntPtr m_state; }
internal struct TransformOverruleImpl { internal IntPtr m_state; }
internal struct MgdPointRefImpl { internal IntPtr m_state; }
internal struct StaticTransactionImpl { internal IntPtr m_state; }
internal unsafe struct afs { internal void* m_pData; }
internal unsafe struct agl { internal void* m_pData; }
internal unsafe struct RxObjectPtrArray { internal OdRxObject** m_pData; }
internal unsafe struct OdDbEntityPtr { internal OdDbEntity* m_pObject; }
internal struct bt { internal unsafe struct reallocator { internal void* m_pBuffer; internal byte m_bUsed; } }
internal unsafe struct NativeGripDataArrayHandle { internal OdDbGripDataPtr* m_pData; }

/// <summary>A runtime class (OdRxClass): the class it describes and the overrules added for it, in order.</summary>
internal sealed class RxClassState : NativeState
{
  internal readonly string Described;
  internal readonly List<IntPtr> Overrules = new List<IntPtr>();
  internal RxClassState(string described) : base("OdRxClass") { Described = described; }
}

/// <summary>A native overrule: the ids its id filter admits. Its block holds the filter kind at +8
/// (0 none, 1 custom, 2 ids) and the handle of the caller's managed overrule at +20.</summary>
internal sealed class OverruleState : NativeState
{
  internal readonly HashSet<IntPtr> Ids = new HashSet<IntPtr>();
  internal OverruleState(string className) : base(className) { }
}

internal static unsafe partial class NativeMethods
{
  internal static void SetIdFilter(OdDbTransformOverrule* overrule, Teigha.DatabaseServices.ObjectId[] ids) { Module1.SetOverruleIds(overrule, ids); }
}

internal static unsafe partial class Module1
{
  [System.Runtime.CompilerServices.ModuleInitializer]
  internal static void RegisterOverrules()
  {
    AddParents("OdRxClass", "OdRxObject", "OdRxDynamicLinker", "OdRxObject", "OdRxOverrule", "OdRxObject",
      "OdDbGeometryOverrule", "OdRxOverrule", "OdDbGripOverrule", "OdRxOverrule", "OdDbHighlightOverrule", "OdRxOverrule",
      "OdDbTransformOverrule", "OdRxOverrule", "OdDbSubentityOverrule", "OdRxOverrule", "OdGiDrawableOverrule", "OdRxOverrule",
      "OdDbObjectOverrule", "OdRxOverrule", "OdDbPropertiesOverrule", "OdRxOverrule", "OdDbOsnapOverrule", "OdRxOverrule");
  }

  /// <summary>The global overruling switch (off until a caller turns it on).</summary>
  internal static readonly byte* OverrulingFlag = (byte*)NativeMemory.AllocZeroed(1);

  internal static OdRxClass* TransactionClass;
  internal static OdRxClass* TransactionManagerClass;

  private static readonly Dictionary<string, IntPtr> s_rxClasses = new Dictionary<string, IntPtr>();
  private static IntPtr s_dynamicLinker;

  /// <summary>The runtime class of the native class name (one per name).</summary>
  internal static OdRxClass* RxClassOf(string className)
  {
    IntPtr p;
    if (!s_rxClasses.TryGetValue(className, out p))
      s_rxClasses[className] = p = (IntPtr)NewNative(new RxClassState(className));
    return (OdRxClass*)p;
  }

  internal static void* odrxDynamicLinker()
  {
    if (s_dynamicLinker == IntPtr.Zero)
      s_dynamicLinker = (IntPtr)NewNative(new NativeState("OdRxDynamicLinker"));
    return (void*)s_dynamicLinker;
  }

  internal static IntPtr NewOverrule(string className)
  {
    if (!IsInitialized)
      throw new InvalidOperationException("The runtime is not started: create a Teigha.Runtime.Services first.");
    return (IntPtr)Construct(@new(32), new OverruleState(className));
  }

  internal static void SetManagedOverrule(OdRxOverrule* overrule, object managed)
  {
    *(IntPtr*)((byte*)overrule + 20) = GCHandle.ToIntPtr(GCHandle.Alloc(managed));
  }

  /// <summary>Removes the overrule from every class it was added to, frees its managed handle and its block.</summary>
  internal static void ReleaseOverrule(OdRxOverrule* overrule)
  {
    foreach (IntPtr cls in s_rxClasses.Values)
      State<RxClassState>((void*)cls).Overrules.Remove((IntPtr)overrule);
    IntPtr handle = *(IntPtr*)((byte*)overrule + 20);
    if (handle != IntPtr.Zero)
      GCHandle.FromIntPtr(handle).Free();
    OdRxObjectRelease((OdRxObject*)overrule);
  }

  internal static void RxOverrule_AddOverrule(OdRxClass* targetClass, OdRxOverrule* overrule, bool bAtLast)
  {
    List<IntPtr> overrules = State<RxClassState>(targetClass).Overrules;
    overrules.Insert(bAtLast ? overrules.Count : 0, (IntPtr)overrule);
  }

  internal static OdResult RxOverrule_RemoveOverrule(OdRxClass* targetClass, OdRxOverrule* overrule)
  {
    return State<RxClassState>(targetClass).Overrules.Remove((IntPtr)overrule) ? OdResult.eOk : OdResult.eInvalidInput;
  }

  internal static void RxOverrule_SetIsOverruling(bool value) { *OverrulingFlag = value ? (byte)1 : (byte)0; }

  /// <summary>Whether an overrule of the overrule class is added for the subject's class (or a parent) and applies to it.</summary>
  internal static bool RxOverrule_HasOverrule(OdRxObject* subject, OdRxClass* overruleClass)
  {
    return FirstOverrule(subject, State<RxClassState>(overruleClass).Described) != null;
  }

  /// <summary>The overrule of the kind that the host runs for the subject: none while overruling is off.</summary>
  internal static OdRxOverrule* OverruleFor(void* subject, string kind)
  {
    return *OverrulingFlag == 0 ? null : FirstOverrule((OdRxObject*)subject, kind);
  }

  private static OdRxOverrule* FirstOverrule(OdRxObject* subject, string kind)
  {
    for (string name = RxClassName(subject); name != null; name = RxParentClassName(name))
    {
      IntPtr cls;
      if (!s_rxClasses.TryGetValue(name, out cls))
        continue;
      foreach (IntPtr overrule in State<RxClassState>((void*)cls).Overrules)
        if (IsKindOf(RxClassName((OdRxObject*)overrule), kind) && IsApplicable((OdRxOverrule*)overrule, subject))
          return (OdRxOverrule*)overrule;
    }
    return null;
  }

  private static bool IsKindOf(string className, string kind)
  {
    for (; className != null; className = RxParentClassName(className))
      if (className == kind)
        return true;
    return false;
  }

  /// <summary>Whether the overrule's filter admits the subject.</summary>
  private static bool IsApplicable(OdRxOverrule* overrule, OdRxObject* subject)
  {
    switch (*(int*)((byte*)overrule + 8))
    {
      case 1:
        var managed = (Teigha.Runtime.Overrule)GCHandle.FromIntPtr(*(IntPtr*)((byte*)overrule + 20)).Target;
        return managed.IsApplicable(Teigha.Runtime.RXObject.Create(subject));
      case 2:
        return State<OverruleState>(overrule).Ids.Contains((IntPtr)subject);
      default:
        return true;
    }
  }

  internal static void SetOverruleIds(void* overrule, Teigha.DatabaseServices.ObjectId[] ids)
  {
    HashSet<IntPtr> admitted = State<OverruleState>(overrule).Ids;
    admitted.Clear();
    foreach (Teigha.DatabaseServices.ObjectId id in ids)
      admitted.Add(id.m_id);
    *(int*)((byte*)overrule + 8) = 2;
  }

  internal static void GeometryOverrule_SetIdFilter(MgGeometryOverruleBase* overrule, Teigha.DatabaseServices.ObjectId[] ids) { SetOverruleIds(overrule, ids); }
  internal static void GripOverrule_SetIdFilter(MgGripOverruleBase* overrule, Teigha.DatabaseServices.ObjectId[] ids) { SetOverruleIds(overrule, ids); }
  internal static void HighlightOverrule_SetIdFilter(MgHighlightOverruleBase* overrule, Teigha.DatabaseServices.ObjectId[] ids) { SetOverruleIds(overrule, ids); }
  internal static void DrawableOverrule_SetIdFilter(NativeDrawableOverruleHandle* overrule, Teigha.DatabaseServices.ObjectId[] ids) { SetOverruleIds(overrule, ids); }
  internal static void SubentityOverrule_SetIdFilter(NativeSubentityOverruleHandle* overrule, Teigha.DatabaseServices.ObjectId[] ids) { SetOverruleIds(overrule, ids); }

  internal static void OdRxOverrule_dtor(OdRxOverrule* p) { ReleaseOverrule(p); }
  internal static void GeometryOverrule_dtor(MgGeometryOverruleBase* p) { ReleaseOverrule((OdRxOverrule*)p); }
  internal static OdDbGripDataPtr* GripDataArrayData(NativeGripDataArrayHandle* array) { return array->m_pData; }
  internal static int GripDataArrayLength(NativeGripDataArrayHandle* array) { return array->m_pData == null ? 0 : ArrayHeader(array->m_pData)->m_nLength; }
  internal static void GripDataArrayDestroy(NativeGripDataArrayHandle* array, int length, OdDbGripDataPtr* data) { if (data != null) ArrayHeader(data)->m_nLength -= length; }

  internal static void CopyConstructGripData(OdDbGripDataPtr* destination, OdDbGripDataPtr* source) { *destination = *source; }

  internal static void CopyUninitializedGripData(OdDbGripDataPtr* destination, OdDbGripDataPtr* source, uint count)
  {
    for (uint i = 0; i < count; i++)
      destination[i] = source[i];
  }

  /// <summary>
  /// In this stub the base intersection adds no points in any case and ignores intType and both
  /// markers: two circles or arcs give eOk, and any other pair gives eNotImplementedYet. A real
  /// entity pair, such as a line crossing a circle, yields its crossing points.
  /// </summary>
  internal static OdResult OdDbGeometryOverrule_intersectWith(OdDbGeometryOverrule* overrule, OdDbEntity* thisEnt, OdDbEntity* ent, OdDb.Intersect intType, OdGePoint3dArray* points, int thisGsMarker, int otherGsMarker) { return IsRound(thisEnt) && IsRound(ent) ? OdResult.eOk : OdResult.eNotImplementedYet; }
  /// <summary>
  /// The overload that projects onto a plane behaves the same. The plane goes unused, so every pair
  /// has the result it has in the overload above.
  /// </summary>
  internal static OdResult OdDbGeometryOverrule_intersectWith(OdDbGeometryOverrule* overrule, OdDbEntity* thisEnt, OdDbEntity* ent, OdDb.Intersect intType, OdGePlane* projPlane, OdGePoint3dArray* points, int thisGsMarker, int otherGsMarker) { return IsRound(thisEnt) && IsRound(ent) ? OdResult.eOk : OdResult.eNotImplementedYet; }

  /// <summary>Whether the entity is a circle or an arc: two of these meet nowhere, for the stand-in keeps them all around
  /// the origin in the xy plane (as projected onto any plane too); of equal radius they overlap, which gives no points either.</summary>
  private static bool IsRound(OdDbEntity* entity)
  {
    string name = RxClassName((OdRxObject*)entity);
    return name == "AcDbCircle" || name == "AcDbArc";
  }

  /// <summary>
  /// The base extents always give eNotImplementedYet here and leave extents unset. A real entity
  /// reports its geometric extents through this call.
  /// </summary>
  internal static OdResult OdDbGeometryOverrule_getGeomExtents(OdDbGeometryOverrule* overrule, OdDbEntity* subject, OdGeExtents3d* extents) { return OdResult.eNotImplementedYet; }
  internal static void ObjectOverrule_dtor(MgObjectOverruleBase* overrule) { ReleaseOverrule((OdRxOverrule*)overrule); }
  internal static void PropertiesOverrule_dtor(MgPropertiesOverruleBase* overrule) { ReleaseOverrule((OdRxOverrule*)overrule); }
  internal static void OsnapOverrule_dtor(MgOsnapOverruleBase* overrule) { ReleaseOverrule((OdRxOverrule*)overrule); }
  internal static void TransformOverrule_dtor(MgTransformOverruleBase* overrule) { ReleaseOverrule((OdRxOverrule*)overrule); }

  // The entities' own behaviour, which the base overrules forward to and the host runs without an overrule.
  // A circle (centred at the origin in the stand-in) scales with a matrix, snaps and grips at its centre and
  // quadrants and takes its radius from a quadrant moved; other classes do not stand in these operations.

  /// <summary>The length the matrix gives a unit vector along x: the scale it applies.</summary>
  private static double MatrixScale(OdGeMatrix3d* xform)
  {
    double x = xform->entry[0], y = xform->entry[4], z = xform->entry[8];
    return Math.Sqrt(x * x + y * y + z * z);
  }

  internal static OdResult DbTransformOverrule_TransformBy(OdDbTransformOverrule* overrule, OdDbEntity* subject, OdGeMatrix3d* xform)
  {
    // Any class but a circle gives eNotImplementedYet here. Real entities such as lines and arcs
    // transform themselves.
    if (RxClassName((OdRxObject*)subject) != "AcDbCircle")
      return OdResult.eNotImplementedYet;
    // Only the radius changes, scaled by the length the matrix gives the x axis. The translation
    // and rotation in the matrix are dropped, so a circle moved by a pure translation keeps both
    // its radius and its origin centre. A real circle's transformBy moves its centre and normal as
    // well.
    Obj(subject).SetNumber("Radius", Obj(subject).Number("Radius") * MatrixScale(xform));
    return OdResult.eOk;
  }

  internal static OdResult DbTransformOverrule_GetTransformedCopy(OdDbTransformOverrule* overrule, OdDbEntity* subject, OdGeMatrix3d* xform, OdDbEntityPtr* pEnt)
  {
    // As with transformBy, a copy is made only of a circle. It carries the scaled radius and no
    // other property of the source, and it belongs to no database.
    if (RxClassName((OdRxObject*)subject) != "AcDbCircle")
      return OdResult.eNotImplementedYet;
    var copy = new DbObjectState("AcDbCircle", null);
    copy.SetNumber("Radius", Obj(subject).Number("Radius") * MatrixScale(xform));
    DbEntityPtr_Assign(pEnt, (OdDbEntity*)NewNative(copy));
    return OdResult.eOk;
  }

  /// <summary>
  /// Explode gives eNotImplementedYet for every entity here. Real compound entities, such as
  /// polylines, explode into their parts.
  /// </summary>
  internal static OdResult DbTransformOverrule_Explode(OdDbTransformOverrule* overrule, OdDbEntity* subject, RxObjectPtrArray* entitySet) { return OdResult.eNotImplementedYet; }
  internal static bool DbTransformOverrule_CloneMeForDragging(OdDbTransformOverrule* overrule, OdDbEntity* subject) { return true; }
  internal static bool DbTransformOverrule_HideMeForDragging(OdDbTransformOverrule* overrule, OdDbEntity* subject) { return true; }

  internal static void DbEntityPtr_Assign(OdDbEntityPtr* pEnt, OdDbEntity* entity) { pEnt->m_pObject = entity; }

  /// <summary>The circle's centre and its four quadrant points.</summary>
  internal static OdGePoint3d[] CirclePoints(OdDbEntity* subject, bool centre, bool quadrants)
  {
    double r = Obj(subject).Number("Radius");
    var points = new List<OdGePoint3d>();
    if (centre)
      points.Add(new OdGePoint3d());
    if (quadrants)
    {
      points.Add(new OdGePoint3d { x = r });
      points.Add(new OdGePoint3d { y = r });
      points.Add(new OdGePoint3d { x = -r });
      points.Add(new OdGePoint3d { y = -r });
    }
    return points.ToArray();
  }

  /// <summary>The entity's own grip (centre and quadrants) or stretch (quadrants) points.</summary>
  internal static OdResult EntityPoints(OdDbEntity* entity, OdGePoint3dArray* array, bool centre, bool quadrants)
  {
    if (RxClassName((OdRxObject*)entity) != "AcDbCircle")
      return OdResult.eNotImplementedYet;
    PointArraySet(array, CirclePoints(entity, centre, quadrants));
    return OdResult.eOk;
  }

  /// <summary>The entity's own grips (centre and quadrants) added as grip data.</summary>
  internal static OdResult EntityGrips(OdDbEntity* entity, NativeGripDataArrayHandle* grips)
  {
    if (RxClassName((OdRxObject*)entity) != "AcDbCircle")
      return OdResult.eNotImplementedYet;
    foreach (OdGePoint3d point in CirclePoints(entity, true, true))
      GripDataArrayAppend(grips, point);
    return OdResult.eOk;
  }

  /// <summary>Moves the circle's points by the offset: a quadrant moved makes its distance from the centre the radius;
  /// the centre stays, as the stand-in keeps each circle at the origin (and a transform does not move it either).</summary>
  internal static OdResult MoveCirclePoints(OdDbEntity* entity, OdGePoint3d[] moved, OdGeVector3d* offset)
  {
    if (RxClassName((OdRxObject*)entity) != "AcDbCircle")
      return OdResult.eNotImplementedYet;
    foreach (OdGePoint3d point in moved)
      if (point.x != 0 || point.y != 0 || point.z != 0)
        Obj(entity).SetNumber("Radius", new GeVec(point.x + offset->x, point.y + offset->y, point.z + offset->z).Length);
    return OdResult.eOk;
  }

  /// <summary>Moves the circle's points at the indices, of its grip points (centre first) or of its stretch points.</summary>
  internal static OdResult MoveCirclePoints(OdDbEntity* entity, OdIntArray* indices, bool grips, OdGeVector3d* offset)
  {
    if (RxClassName((OdRxObject*)entity) != "AcDbCircle")
      return OdResult.eNotImplementedYet;
    OdGePoint3d[] points = CirclePoints(entity, grips, true);
    var moved = new OdGePoint3d[indices->m_pData == null ? 0 : ArrayHeader(indices->m_pData)->m_nLength];
    for (int i = 0; i < moved.Length; i++)
      moved[i] = points[indices->m_pData[i]];
    return MoveCirclePoints(entity, moved, offset);
  }

  internal static OdResult DbOsnapOverrule_GetObjectSnapPoints(OdDbOsnapOverrule* overrule, OdDbEntity* subject, OdDb.OsnapMode osnapMode, int gsSelectionMark, OdGePoint3d* pickPoint, OdGePoint3d* lastPoint, OdGeMatrix3d* xWorldToEye, OdGePoint3dArray* snapPoints)
  {
    if (RxClassName((OdRxObject*)subject) != "AcDbCircle")
      return OdResult.eNotImplementedYet;
    var points = new List<OdGePoint3d>(PointArray(snapPoints));
    // Only the centre and quadrant modes add points here; every other mode returns eOk with
    // nothing added. The pick point, last point and matrix are ignored. A real circle also answers
    // modes such as nearest, perpendicular and tangent from the pick point.
    points.AddRange(CirclePoints(subject, osnapMode == OdDb.OsnapMode.kOsModeCen, osnapMode == OdDb.OsnapMode.kOsModeQuad));
    PointArraySet(snapPoints, points.ToArray());
    return OdResult.eOk;
  }

  internal static OdResult DbOsnapOverrule_GetObjectSnapPoints(OdDbOsnapOverrule* overrule, OdDbEntity* subject, OdDb.OsnapMode osnapMode, int gsSelectionMark, OdGePoint3d* pickPoint, OdGePoint3d* lastPoint, OdGeMatrix3d* xWorldToEye, OdGePoint3dArray* snapPoints, OdGeMatrix3d* insertionMat)
  {
    return DbOsnapOverrule_GetObjectSnapPoints(overrule, subject, osnapMode, gsSelectionMark, pickPoint, lastPoint, xWorldToEye, snapPoints);
  }

  internal static bool DbOsnapOverrule_IsContentSnappable(OdDbOsnapOverrule* overrule, OdDbEntity* subject) { return false; }

  /// <summary>The base object overrule's erase: marks the object erased or unerased.</summary>
  internal static OdResult DbObjectOverrule_Erase(OdDbObjectOverrule* overrule, OdDbObject* subject, bool erasing)
  {
    ObjectErase(subject, erasing);
    return OdResult.eOk;
  }

  // OdArray buffers: the element pointer; the 16 bytes before it are the header (see OdArrayBuffer).

  /// <summary>Gives the array room for length elements of elementSize bytes and that length.</summary>
  private static void* ArrayResize(void* data, int elementSize, int length)
  {
    int old = data == null ? 0 : ArrayHeader(data)->m_nLength;
    if (data == null || ArrayHeader(data)->m_nAllocated < length)
    {
      var buffer = (OdArrayBuffer*)odrxAlloc(16 + (ulong)(elementSize * Math.Max(length, 1)));
      buffer->m_nRefCounter = 1;
      buffer->m_nGrowBy = 8;
      buffer->m_nAllocated = Math.Max(length, 1);
      if (data != null)
        Buffer.MemoryCopy(data, buffer + 1, elementSize * old, elementSize * Math.Min(old, length));
      data = buffer + 1;
    }
    ArrayHeader(data)->m_nLength = length;
    return data;
  }

  /// <summary>A native OdDbObjectIdArray of the ids.</summary>
  internal static DbObjectIdArray IdArray(Teigha.DatabaseServices.ObjectId[] ids)
  {
    var data = (IntPtr*)ArrayResize(null, sizeof(IntPtr), ids.Length);
    for (int i = 0; i < ids.Length; i++)
      data[i] = ids[i].m_id;
    return new DbObjectIdArray { m_data = (IntPtr)data };
  }

  internal static OdGePoint3dArray* PointArrayNew() { return (OdGePoint3dArray*)odrxAlloc((ulong)sizeof(OdGePoint3dArray)); }

  internal static int PointArrayLength(OdGePoint3dArray* array) { return array->m_pData == null ? 0 : ArrayHeader(array->m_pData)->m_nLength; }

  internal static OdGePoint3d[] PointArray(OdGePoint3dArray* array)
  {
    var points = new OdGePoint3d[PointArrayLength(array)];
    for (int i = 0; i < points.Length; i++)
      points[i] = array->m_pData[i];
    return points;
  }

  internal static void PointArraySet(OdGePoint3dArray* array, OdGePoint3d[] points)
  {
    array->m_pData = (OdGePoint3d*)ArrayResize(array->m_pData, sizeof(OdGePoint3d), points.Length);
    for (int i = 0; i < points.Length; i++)
      array->m_pData[i] = points[i];
  }

  internal static OdDbGripDataPtr* DbGripDataPtrArray_At(NativeGripDataArrayHandle* array, uint index) { return array->m_pData + index; }

  internal static void GripDataArrayAppend(NativeGripDataArrayHandle* array, OdDbGripData* grip)
  {
    int length = GripDataArrayLength(array);
    array->m_pData = (OdDbGripDataPtr*)ArrayResize(array->m_pData, sizeof(OdDbGripDataPtr), length + 1);
    array->m_pData[length] = new OdDbGripDataPtr { m_pData = grip };
  }

  /// <summary>Appends new grip data at the point.</summary>
  internal static void GripDataArrayAppend(NativeGripDataArrayHandle* array, OdGePoint3d point)
  {
    OdDbGripData* grip = InitGripData((OdDbGripData*)odrxAlloc(80));
    *(OdGePoint3d*)((byte*)grip + 8) = point;
    GripDataArrayAppend(array, grip);
  }

  /// <summary>The points of the grip data.</summary>
  internal static OdGePoint3d[] GripDataPoints(NativeGripDataArrayHandle* array)
  {
    var points = new OdGePoint3d[GripDataArrayLength(array)];
    for (int i = 0; i < points.Length; i++)
      points[i] = *(OdGePoint3d*)((byte*)array->m_pData[i].m_pData + 8);
    return points;
  }

  internal static bool GripDataArrayRemove(NativeGripDataArrayHandle* array, OdDbGripData* grip)
  {
    int length = GripDataArrayLength(array);
    for (int i = 0; i < length; i++)
    {
      if (array->m_pData[i].m_pData != grip)
        continue;
      for (int j = i + 1; j < length; j++)
        array->m_pData[j - 1] = array->m_pData[j];
      ArrayHeader(array->m_pData)->m_nLength = length - 1;
      return true;
    }
    return false;
  }

  // The other natives src/Module1.Overrules.cs names: arrays, strings, transactions, xref graphs, subentity paths.

  /// <summary>Frees a reallocator's buffer given as a 32-bit address: nothing on this machine is one.</summary>
  internal static void ArrayBuffer_Release(int buffer) { }

  internal static OdArrayBuffer* GePoint2dArray_AllocateBuffer(uint physicalLength, int growLength) { return FieldValueArrayAllocate(physicalLength, growLength); }
  internal static OdArrayBuffer* GePoint3dArray_AllocateBuffer(uint physicalLength, int growLength) { return FieldValueArrayAllocate(physicalLength, growLength); }

  internal static byte* ByteArray_Begin(OdUInt8Array* array) { return (byte*)array->m_data; }
  internal static byte* ByteArray_End(OdUInt8Array* array) { return array->m_data == IntPtr.Zero ? null : (byte*)array->m_data + ArrayHeader((void*)array->m_data)->m_nLength; }

  /// <summary>Erases the bytes [first, last) of the array.</summary>
  internal static void ByteArray_Erase(OdUInt8Array* array, byte* first, byte* last)
  {
    if (array->m_data == IntPtr.Zero)
      return;
    byte* end = ByteArray_End(array);
    Buffer.MemoryCopy(last, first, end - first, end - last);
    ArrayHeader((void*)array->m_data)->m_nLength -= (int)(last - first);
  }

  /// <summary>Inserts the bytes [first, afterLast) before position.</summary>
  internal static void ByteArray_Insert(OdUInt8Array* array, byte* position, byte* first, byte* afterLast)
  {
    int at = array->m_data == IntPtr.Zero ? 0 : (int)(position - (byte*)array->m_data);
    int count = (int)(afterLast - first);
    int old = array->m_data == IntPtr.Zero ? 0 : ArrayHeader((void*)array->m_data)->m_nLength;
    var copy = new byte[count];
    Marshal.Copy((IntPtr)first, copy, 0, count);
    var data = (byte*)ArrayResize((void*)array->m_data, 1, old + count);
    Buffer.MemoryCopy(data + at, data + at + count, old - at, old - at);
    Marshal.Copy(copy, 0, (IntPtr)(data + at), count);
    array->m_data = (IntPtr)data;
  }

  internal static void CmColor_Destroy(OdCmColor* color) { *color = default(OdCmColor); }

  internal static OdRxObject* Transaction_BaseQueryX(OdTransaction* transaction, OdRxClass* protocolClass) { return null; }
  internal static OdRxObject* TransactionManager_BaseQueryX(OdDbTransactionManager* manager, OdRxClass* protocolClass) { return null; }
  internal static void TransactionManagerImpl_Destroy(OdDbTransactionManagerImpl* manager) { }

  /// <summary>The graph's root node: the stand-in's xref graph has no nodes.</summary>
  internal static OdDbGraphNode* DbGraph_RootNode(OdDbGraph* graph) { return null; }

  internal static void DbFullSubentPathArray_AssertValid(OdDbFullSubentPathArray* array, uint index) { }
  internal static void DbFullSubentPathArray_CopyIfReferenced(OdDbFullSubentPathArray* array) { }
  internal static void XrefFullSubentPath_Destroy(OdDbXrefFullSubentPath* path) { }
}
