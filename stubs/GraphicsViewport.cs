// Stand-in for the native CAD SDK's renderer (OdGi) drawing for a viewport: the viewport with its viewing values,
// the viewport draw (a world draw's traits, context and recording geometry, plus its viewport and sequence number)
// and the viewport geometry's primitives in eye and device coordinates, recorded with the others.
using System;
using Teigha.Geometry;

/// <summary>A viewport the renderer draws for: its viewing values (its window is the viewport's own).</summary>
internal sealed class ViewportState : NativeState
{
  internal uint Id;
  internal short WindowId;
  internal bool Perspective, ClipFront, ClipBack;
  internal double Front, Back, LinetypeScaleMultiplier = 1.0, LinetypeGenerationCriteria = 1.0;
  internal ViewportState(uint id) : base("OdGiViewport") { Id = id; WindowId = (short)id; }
}

/// <summary>The viewport draw the renderer hands a drawable: a world draw's parts, its viewport and its number.</summary>
internal sealed class ViewportDrawState : WorldDrawState
{
  internal IntPtr Viewport;
  internal uint SequenceNumber;
  internal ViewportDrawState() : base("OdGiViewportDraw") { }
}

internal static unsafe partial class Module1
{
  [System.Runtime.CompilerServices.ModuleInitializer]
  internal static void RegisterGraphicsViewport()
  {
    AddParents("OdGiViewportDraw", "OdGiCommonDraw", "OdGiViewportGeometry", "OdGiGeometry", "OdGiViewport", "OdRxObject");
  }

  static uint s_viewportDraws;

  /// <summary>A new renderer viewport draw on the drawing for the viewport of the id, numbered by the renderer's count of them.</summary>
  internal static OdGiViewportDraw* NewViewportDraw(IntPtr database, uint viewportId)
  {
    var draw = new ViewportDrawState { Viewport = (IntPtr)NewNative(new ViewportState(viewportId)), SequenceNumber = ++s_viewportDraws };
    return (OdGiViewportDraw*)NewDraw(draw, "OdGiViewportGeometry", database, false);
  }

  static ViewportDrawState ViewportDrawOf(OdGiViewportDraw* vd) { return State<ViewportDrawState>(vd); }
  static ViewportState ViewportOf(OdGiViewport* viewport) { return State<ViewportState>(viewport); }

  // OdGiViewportDraw
  internal static OdGiViewport* GiViewportDrawViewport(OdGiViewportDraw* vd) { return (OdGiViewport*)ViewportDrawOf(vd).Viewport; }
  internal static uint GiViewportDrawSequenceNumber(OdGiViewportDraw* vd) { return ViewportDrawOf(vd).SequenceNumber; }
  internal static bool GiViewportDrawIsValidId(OdGiViewportDraw* vd, uint viewportId) { return ViewportOf(GiViewportDrawViewport(vd)).Id == viewportId; }
  internal static OdGiViewportGeometry* GiViewportDrawGeometry(OdGiViewportDraw* vd) { return (OdGiViewportGeometry*)ViewportDrawOf(vd).Geometry; }

  // OdGiViewport
  internal static bool GiViewportIsPerspective(OdGiViewport* viewport) { return ViewportOf(viewport).Perspective; }
  internal static uint GiViewportViewportId(OdGiViewport* viewport) { return ViewportOf(viewport).Id; }
  internal static short GiViewportAcadWindowId(OdGiViewport* viewport) { return ViewportOf(viewport).WindowId; }
  internal static double GiViewportLinetypeScaleMultiplier(OdGiViewport* viewport) { return ViewportOf(viewport).LinetypeScaleMultiplier; }
  internal static double GiViewportLinetypeGenerationCriteria(OdGiViewport* viewport) { return ViewportOf(viewport).LinetypeGenerationCriteria; }

  internal static bool GiViewportFrontAndBackClipping(OdGiViewport* viewport, bool* clipFront, bool* clipBack, double* front, double* back)
  {
    ViewportState v = ViewportOf(viewport);
    *clipFront = v.ClipFront;
    *clipBack = v.ClipBack;
    *front = v.Front;
    *back = v.Back;
    return v.ClipFront || v.ClipBack;
  }

  // OdGiViewportGeometry: the primitives in eye and device coordinates go straight to the recorder.
  internal static void GiViewportGeometryPolylineEye(OdGiViewportGeometry* g, int numVertices, OdGePoint3d* vertexList) { Recorder(g).Record("PolylineEye", new Point3dCollection(numVertices, vertexList)); }
  internal static void GiViewportGeometryPolygonEye(OdGiViewportGeometry* g, int numVertices, OdGePoint3d* vertexList) { Recorder(g).Record("PolygonEye", new Point3dCollection(numVertices, vertexList)); }
  internal static void GiViewportGeometryPolylineDc(OdGiViewportGeometry* g, int numVertices, OdGePoint3d* vertexList) { Recorder(g).Record("PolylineDc", new Point3dCollection(numVertices, vertexList)); }
  internal static void GiViewportGeometryPolygonDc(OdGiViewportGeometry* g, int numVertices, OdGePoint3d* vertexList) { Recorder(g).Record("PolygonDc", new Point3dCollection(numVertices, vertexList)); }
}
