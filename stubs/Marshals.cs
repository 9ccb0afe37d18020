// Stand-in for the native CAD SDK: the native classes and functions that Marshals.cs names
// besides the events (overrules, hyperlinks, layouts, host services, undo, colours, layer state lists).
// Reference counts, copies, strings and handles work; the grip overrule's base asks the entity (stubs/Overrules.cs).
using System;
using System.Runtime.InteropServices;

namespace Teigha.DatabaseServices
{
  internal struct MgGripOverrule { internal IntPtr m_state; }
  internal struct MgHighlightOverrule { internal IntPtr m_state; }
  internal struct OdMgHostApplicationServices { internal IntPtr m_state; }
  internal struct OdMgLayoutPaperPE { internal IntPtr m_state; }
  internal struct LayoutManagerReactorImpl { internal IntPtr m_state; }
  internal struct LayerStateManagerReactorImpl { internal IntPtr m_state; }
}

namespace std
{
  internal struct ListNodeHolder { internal IntPtr m_state; }
  internal struct ListAllocator { internal IntPtr m_state; }
  internal struct ListNodeBase { internal struct _Node { internal IntPtr m_state; } }
  internal struct LayerStateVector { internal IntPtr m_state; }
  internal struct _Nonscalar_ptr_iterator_tag { }
}

internal struct OdDbUndoController { internal IntPtr m_state; }
internal struct OdDbHyperlinkImpl { internal IntPtr m_state; }
internal struct OdDbLayoutPaperPE { internal IntPtr m_state; }
internal struct OdDbLayoutManagerReactor { internal IntPtr m_state; }
internal unsafe struct OdIntArray { internal int* m_pData; }
internal struct LayerStateVectorItem { internal IntPtr m_state; }
internal struct MgGripOverruleImpl { internal IntPtr m_state; }
internal struct HighlightOverruleGcRoot { internal IntPtr m_owner; }
internal struct MgHighlightOverruleImpl { internal IntPtr m_state; }
internal struct ExUndoControllerImpl { internal IntPtr m_state; }
internal struct OdMgHostApplicationServicesImpl { internal IntPtr m_state; }
internal struct LayerStateStaticObject { internal IntPtr m_state; }
internal struct OdDbLayerStateManagerImpl { internal IntPtr m_state; }
internal struct OdDbLayerStateManagerReactorImpl { internal IntPtr m_state; }
internal struct LayerStateEventHandlerGcRoot { internal IntPtr m_handle; }
internal struct LayerStateRenameEventHandlerGcRoot { internal IntPtr m_handle; }
internal struct LayerStateDeletedEventHandlerGcRoot { internal IntPtr m_handle; }
internal struct LayerStateManagerReactorImplObject { internal IntPtr m_state; }
internal struct OdMgLayoutPaperPEImpl { internal IntPtr m_state; }
internal struct LayoutManagerGcRoot { internal IntPtr m_handle; }
internal struct LayoutManagerReactorImplObject { internal IntPtr m_state; }

internal static unsafe partial class Module1
{
  internal static OdRxClass* LayerStateManagerClass;
  internal static OdRxClass* LayerStateManagerReactorClass;

  internal static void MgGripOverruleBase_Destroy(MgGripOverruleBase* overrule) { }
  internal static void MgHighlightOverruleBase_Destroy(MgHighlightOverruleBase* overrule) { }
  internal static void ExUndoController_Destroy(ExUndoController* controller) { }
  internal static void DbLayerStateManager_Destroy(OdDbLayerStateManager* manager) { }
  internal static void LayerStateManagerReactorImpl_Destroy(Teigha.DatabaseServices.LayerStateManagerReactorImpl* reactor) { }
  internal static void DbMTextFragment_Destroy(OdDbMTextFragment* fragment) { }

  internal static void CmColor_ConstructNative(OdCmColor* color) { *color = default(OdCmColor); }

  internal static void CmColor_ConstructNative(OdCmColor* color, OdCmColor* source)
  {
    *color = default(OdCmColor);
    color->m_color = source->m_color;
    OdStringSet(&color->m_colorName, OdStringGet(&source->m_colorName));
    OdStringSet(&color->m_bookName, OdStringGet(&source->m_bookName));
  }

  /// <summary>The stand-in's objects carry no protocol extensions.</summary>
  internal static OdRxObject* DbLayerStateManager_QueryX(OdDbLayerStateManager* manager, OdRxClass* protocolClass) { return null; }
  internal static OdRxObject* DbLayerStateManagerReactor_QueryX(OdDbLayerStateManagerReactor* reactor, OdRxClass* protocolClass) { return null; }

  /// <summary>Copies the items [first, last) to dest; returns the end of the copy.</summary>
  internal static LayerStateVectorItem* LayerStateVector_CopyRange(LayerStateVectorItem* _First, LayerStateVectorItem* _Last, LayerStateVectorItem* _Dest, std.LayerStateVectorAllocator* allocator, int unused, std._Nonscalar_ptr_iterator_tag tag)
  {
    // Copies each item bitwise and ignores the allocator, whereas the standard library's
    // uninitialized copy for non-scalar items constructs each one in place through the allocator's
    // copy constructor, so here a copy shares whatever its source item points to.
    for (; _First != _Last; _First++, _Dest++)
      *_Dest = *_First;
    return _Dest;
  }

  internal static OdDbHostAppProgressMeter* ExHostAppServices_NewProgressMeterBase(ExHostAppServices* services)
  {
    return (OdDbHostAppProgressMeter*)NewNative(new NativeState("OdDbHostAppProgressMeter"));
  }

  internal static Teigha.DatabaseServices.ObjectOverrule ObjectOverrule_GetManaged(ObjectOverruleGCHandle* overrule)
  {
    return GetObjectOverrule(overrule);
  }

  internal static OdResult DbGripOverrule_GetGripPoints(OdDbGripOverrule* overrule, OdDbEntity* entity, OdGePoint3dArray* gripPoints) { return EntityPoints(entity, gripPoints, true, true); }
  internal static OdResult DbGripOverrule_GetGripPoints(OdDbGripOverrule* overrule, OdDbEntity* entity, NativeGripDataArrayHandle* grips, double curViewUnitSize, int gripSize, OdGeVector3d* curViewDir, int bitFlags) { return EntityGrips(entity, grips); }
  internal static OdResult DbGripOverrule_MoveGripPointsAt(OdDbGripOverrule* overrule, OdDbEntity* entity, OdIntArray* indices, OdGeVector3d* offset) { return MoveCirclePoints(entity, indices, true, offset); }
  internal static OdResult DbGripOverrule_MoveGripPointsAt(OdDbGripOverrule* overrule, OdDbEntity* entity, NativeGripDataArrayHandle* grips, OdGeVector3d* offset, int bitFlags) { return MoveCirclePoints(entity, GripDataPoints(grips), offset); }
  internal static OdResult DbGripOverrule_GetStretchPoints(OdDbGripOverrule* overrule, OdDbEntity* entity, OdGePoint3dArray* stretchPoints) { return EntityPoints(entity, stretchPoints, false, true); }
  internal static OdResult DbGripOverrule_MoveStretchPointsAt(OdDbGripOverrule* overrule, OdDbEntity* entity, OdIntArray* indices, OdGeVector3d* offset) { return MoveCirclePoints(entity, indices, false, offset); }
  /// <summary>
  /// These bodies are empty, so the base grip status and highlight calls here never reach the
  /// entity, whereas the SDK's base overrules pass them on to the entity's own handling.
  /// </summary>
  internal static void DbGripOverrule_GripStatus(OdDbGripOverrule* overrule, OdDbEntity* entity, OdDb.GripStat status) { }
  internal static void DbHighlightOverrule_Highlight(OdDbHighlightOverrule* overrule, OdDbEntity* entity, bool bDoIt, OdDbFullSubentPath* subId, bool highlightAll) { }
  // The base open and close of an object overrule: the stand-in's objects do nothing of their own then.
  internal static OdResult DbObjectOverrule_Open(OdDbObjectOverrule* overrule, OdDbObject* subject, OdDb.OpenMode mode) { return OdResult.eOk; }
  internal static OdResult DbObjectOverrule_Close(OdDbObjectOverrule* overrule, OdDbObject* subject) { return OdResult.eOk; }
}
