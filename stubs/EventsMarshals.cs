// Stand-in for the native CAD SDK: the native classes and functions that Marshals_TD_Mgd_3.05_10.cs names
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
  internal struct aeb { internal IntPtr m_state; }
  internal struct aec { internal IntPtr m_state; }
  internal struct aed { internal struct _Node { internal IntPtr m_state; } }
  internal struct ael { internal IntPtr m_state; }
  internal struct _Nonscalar_ptr_iterator_tag { }
}

internal struct OdDbUndoController { internal IntPtr m_state; }
internal struct OdDbHyperlinkImpl { internal IntPtr m_state; }
internal struct OdDbLayoutPaperPE { internal IntPtr m_state; }
internal struct OdDbLayoutManagerReactor { internal IntPtr m_state; }
internal unsafe struct ue { internal int* m_pData; }
internal struct jj { internal IntPtr m_state; }
internal struct adj { internal IntPtr m_state; }
internal struct adq { internal IntPtr m_owner; }
internal struct adr { internal IntPtr m_state; }
internal struct adv { internal IntPtr m_state; }
internal struct adx { internal IntPtr m_state; }
internal struct aek { internal IntPtr m_state; }
internal struct aem { internal IntPtr m_state; }
internal struct aen { internal IntPtr m_state; }
internal struct aeo { internal IntPtr m_handle; }
internal struct aep { internal IntPtr m_handle; }
internal struct aeq { internal IntPtr m_handle; }
internal struct aer { internal IntPtr m_state; }
internal struct aex { internal IntPtr m_state; }
internal struct aez { internal IntPtr m_handle; }
internal struct afa { internal IntPtr m_state; }

internal static unsafe partial class Module1
{
  internal static OdRxClass* dhb;
  internal static OdRxClass* dfv;


  internal static void izn(adh* overrule) { }
  internal static void jbg(adp* overrule) { }
  internal static void jcr(ExUndoController* controller) { }
  internal static void jgz(OdDbLayerStateManager* manager) { }
  internal static void jhe(Teigha.DatabaseServices.LayerStateManagerReactorImpl* reactor) { }
  internal static void jmr(OdDbMTextFragment* fragment) { }

  internal static void lhu(OdCmColor* color) { *color = default(OdCmColor); }

  internal static void lhu(OdCmColor* color, OdCmColor* source)
  {
    *color = default(OdCmColor);
    color->m_color = source->m_color;
    OdStringSet(&color->m_colorName, OdStringGet(&source->m_colorName));
    OdStringSet(&color->m_bookName, OdStringGet(&source->m_bookName));
  }

  /// <summary>The stand-in's objects carry no protocol extensions.</summary>
  internal static OdRxObject* jhr(OdDbLayerStateManager* manager, OdRxClass* protocolClass) { return null; }
  internal static OdRxObject* jhs(OdDbLayerStateManagerReactor* reactor, OdRxClass* protocolClass) { return null; }

  /// <summary>Copies the items [first, last) to dest; returns the end of the copy.</summary>
  internal static jj* jhw(jj* _First, jj* _Last, jj* _Ptr, std.aet* allocator, int unused, std._Nonscalar_ptr_iterator_tag tag)
  {
    for (; _First != _Last; _First++, _Ptr++)
      *_Ptr = *_First;
    return _Ptr;
  }

  internal static OdDbHostAppProgressMeter* kdv(ExHostAppServices* services)
  {
    return (OdDbHostAppProgressMeter*)NewNative(new NativeState("OdDbHostAppProgressMeter"));
  }

  internal static Teigha.DatabaseServices.ObjectOverrule jnp(afd* overrule)
  {
    return GetObjectOverrule(overrule);
  }

  internal static OdResult pdj(OdDbGripOverrule* overrule, OdDbEntity* entity, cm* gripPoints) { return EntityPoints(entity, gripPoints, true, true); }
  internal static OdResult pdj(OdDbGripOverrule* overrule, OdDbEntity* entity, wg* grips, double curViewUnitSize, int gripSize, OdGeVector3d* curViewDir, int bitFlags) { return EntityGrips(entity, grips); }
  internal static OdResult pdk(OdDbGripOverrule* overrule, OdDbEntity* entity, ue* indices, OdGeVector3d* offset) { return MoveCirclePoints(entity, indices, true, offset); }
  internal static OdResult pdk(OdDbGripOverrule* overrule, OdDbEntity* entity, tp* grips, OdGeVector3d* offset, int bitFlags) { return MoveCirclePoints(entity, GripDataPoints((wg*)grips), offset); }
  internal static OdResult pdl(OdDbGripOverrule* overrule, OdDbEntity* entity, cm* stretchPoints) { return EntityPoints(entity, stretchPoints, false, true); }
  internal static OdResult pdm(OdDbGripOverrule* overrule, OdDbEntity* entity, ue* indices, OdGeVector3d* offset) { return MoveCirclePoints(entity, indices, false, offset); }
  internal static void pdn(OdDbGripOverrule* overrule, OdDbEntity* entity, OdDb.GripStat status) { }
  internal static void pfy(OdDbHighlightOverrule* overrule, OdDbEntity* entity, bool bDoIt, OdDbFullSubentPath* subId, bool highlightAll) { }
  // The base open and close of an object overrule: the stand-in's objects do nothing of their own then.
  internal static OdResult pox(OdDbObjectOverrule* overrule, OdDbObject* subject, OdDb.OpenMode mode) { return OdResult.eOk; }
  internal static OdResult poy(OdDbObjectOverrule* overrule, OdDbObject* subject) { return OdResult.eOk; }
}
