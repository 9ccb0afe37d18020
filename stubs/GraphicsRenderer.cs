// Stand-in for the native CAD SDK's renderer (OdGi): it asks a drawable for its attributes and to draw itself,
// hands it a world draw whose sub-entity traits, context and world geometry are native objects, and keeps what
// was drawn: the world geometry is a native OdMg geometry that forwards each primitive to a managed recorder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.GraphicsInterface;

/// <summary>
/// Builds a world draw as native-shaped handles whose state lives in managed objects. NewDraw
/// creates the geometry, sub-entity traits and context, ties the geometry to a StandInGeometry
/// recorder through a GCHandle, and returns the draw. RenderWorld looks up a drawable's state; for
/// database objects and managed drawables it passes the draw's traits to the attributes callback
/// and then calls the world draw callback. The native geometry functions either forward a primitive
/// to the WorldGeometry callbacks or reach the recorder directly through Recorder, and the recorder
/// appends one formatted text line per primitive to Drawn. The recorder also keeps the model
/// transform stack and the clip depth, so pushes and pops must pair, and Module1's 4x4 helpers
/// compose, invert and convert those transforms.
/// </summary>
internal struct OdGiDrawable { internal IntPtr m_state; }
internal struct OdGiDrawableTraits { internal IntPtr m_state; }
internal struct OdGiSubEntityTraits { internal IntPtr m_state; }
internal struct OdGiCommonDraw { internal IntPtr m_state; }
internal struct OdGiWorldDraw { internal IntPtr m_state; }
internal struct OdGiViewportDraw { internal IntPtr m_state; }
internal struct OdGiGeometry { internal IntPtr m_state; }
internal struct OdGiWorldGeometry { internal IntPtr m_state; }
internal struct OdGiContext { internal IntPtr m_state; }
internal struct OdGiLightTraits { internal IntPtr m_state; }
internal struct OdGiStandardLightTraits { internal IntPtr m_state; }
internal struct OdGiDistantLightTraits { internal IntPtr m_state; }
internal struct OdGiImageBackgroundTraits { internal IntPtr m_state; }
internal struct OdGiGradientBackgroundTraits { internal IntPtr m_state; }
internal struct OdGiGroundPlaneBackgroundTraits { internal IntPtr m_state; }
internal struct OdGiRenderSettingsTraits { internal IntPtr m_state; }
internal struct OdGiMentalRayRenderSettingsTraits { internal IntPtr m_state; }
internal struct OdCmTransparency { internal uint m_AM; }

internal enum OdGiArcType : uint { }
internal enum OdGiFillType { }
internal enum OdGiDeviationType { }
internal enum OdGiRegenType { }

// A text style: its name and its track kerning.
internal struct OdGiTextStyle
{
  internal OdString styleName;
  internal double trackPercent;
}

// A clip boundary at the offsets ClipBoundary reads: normal, point, clip space and inverse block transforms,
// front and back clip distances and the three flags.
[StructLayout(LayoutKind.Explicit, Size = 336)]
internal struct OdGiClipBoundary
{
  [FieldOffset(0)] internal OdGeVector3d normal;
  [FieldOffset(0x18)] internal OdGePoint3d point;
  [FieldOffset(0x38)] internal OdGeMatrix3d xToClipSpace;
  [FieldOffset(0xb8)] internal OdGeMatrix3d xInverseBlockRefXForm;
  [FieldOffset(312)] internal double frontClipZ;
  [FieldOffset(320)] internal double backClipZ;
  [FieldOffset(328)] internal bool clippingFront;
  [FieldOffset(329)] internal bool drawBoundary;
  [FieldOffset(330)] internal bool clippingBack;
}

// Per-edge, per-face and per-vertex attributes of a mesh or shell (each array may be null).
internal unsafe struct OdGiEdgeData
{
  internal ushort* pColor;
  internal OdCmEntityColor* pColors;
  internal OdDbObjectId** pLayer;
  internal OdDbObjectId** pLinetype;
  internal int* pSelectionMarker;
  internal byte* pVisibility;
}

internal unsafe struct OdGiFaceData
{
  internal ushort* pColor;
  internal OdCmEntityColor* pColors;
  internal OdDbObjectId** pLayer;
  internal int* pSelectionMarker;
  internal byte* pVisibility;
  internal OdGeVector3d* pNormal;
  internal OdGiMapper* mappers;
  internal OdCmTransparency* transparencies;
}

internal unsafe struct OdGiVertexData
{
  internal OdGeVector3d* pNormals;
  internal int orientationFlag;
  internal OdCmEntityColor* pColors;
}

// Native objects implemented by managed ones (OdMg*): their class, then the handle of the managed object.
internal unsafe struct OdMgGeometryForViewportGeometry { internal IntPtr m_state; internal void* pImpObj; }
internal unsafe struct ViewportGeometryImpl { internal IntPtr m_state; internal void* pImpObj; }
internal unsafe struct OdMgCommonDrawForWorldDraw { internal IntPtr m_state; internal void* pImpObj; }
internal unsafe struct WorldDrawImpl { internal IntPtr m_state; internal void* pImpObj; }
internal unsafe struct WorldGeometryImpl { internal IntPtr m_state; internal void* pImpObj; }
internal struct OdGiViewportGeometry { internal IntPtr m_state; }

namespace Teigha.GraphicsInterface
{
  internal unsafe struct OdMgGeometryForWorldGeometry { internal IntPtr m_state; internal void* pImpObj; }
  internal unsafe struct OdMgWorldDraw { internal IntPtr m_state; internal void* pImpObj; }
  internal unsafe struct OdMgWorldGeometry { internal IntPtr m_state; internal void* pImpObj; }
  internal unsafe struct OdMgViewportGeometry { internal IntPtr m_state; internal void* pImpObj; }
}

/// <summary>The renderer's sub-entity traits: what a drawable set on them.</summary>
internal sealed class SubEntityTraitsState : NativeState
{
  internal ushort Color;
  internal uint DrawFlags, TrueColor, Transparency;
  internal int FillType, LineWeight;
  internal IntPtr Layer, LineType, Material, VisualStyle, Mapper, SelectionMarker;
  internal double LineTypeScale = 1.0, Thickness;
  internal bool Sectionable, SelectionGeom;
  internal readonly List<IntPtr> Lights = new List<IntPtr>();
  internal SubEntityTraitsState() : base("OdGiSubEntityTraits") { }
}

/// <summary>The world draw the renderer hands a drawable.</summary>
internal class WorldDrawState : NativeState
{
  internal IntPtr Geometry, Traits, Context;
  internal int RegenType, Isolines = 4;
  internal bool RegenAbort, Dragging;
  internal double Deviation = 0.5;
  internal WorldDrawState(string className = "OdGiWorldDraw") : base(className) { }
}

/// <summary>The context of a regeneration: the drawing and whether it is plotted.</summary>
internal sealed class ContextState : NativeState
{
  internal IntPtr Database;
  internal bool PlotGeneration;
  internal ContextState(IntPtr database, bool plotGeneration) : base("OdGiContext")
  {
    Database = database;
    PlotGeneration = plotGeneration;
  }
}

/// <summary>
/// The managed side of the renderer's world geometry: records each primitive it receives, one line each,
/// with the depth of the model transform and clip boundary stacks.
/// </summary>
internal sealed unsafe class StandInGeometry : WorldGeometry
{
  internal readonly List<string> Drawn = new List<string>();
  internal IntPtr Owner;  // the draw whose geometry this is
  int m_clips;

  internal StandInGeometry(IntPtr native) : base(native, false) { }

  internal bool Record(string primitive, params object[] values)
  {
    var parts = new List<string> { primitive };
    foreach (object value in values)
      parts.Add(Format(value));
    Drawn.Add(string.Join(" ", parts));
    return false;
  }

  static string Format(object value)
  {
    if (value is Point3d p)
      return string.Format(CultureInfo.InvariantCulture, "({0},{1},{2})", p.x, p.y, p.z);
    if (value is Vector3d v)
      return string.Format(CultureInfo.InvariantCulture, "<{0},{1},{2}>", v.x, v.y, v.z);
    if (value is Point3dCollection points)
    {
      var texts = new List<string>();
      foreach (Point3d point in points)
        texts.Add(Format(point));
      return string.Join("", texts);
    }
    if (value is Array array)
    {
      var texts = new List<string>();
      foreach (object item in array)
        texts.Add(Format(item));
      return "[" + string.Join(",", texts) + "]";
    }
    if (value is ObjectId id)
      return id.ToString();
    if (value is EntityColor color)
      return "#" + color.m_RGBM.ToString("X8", CultureInfo.InvariantCulture);
    return Convert.ToString(value, CultureInfo.InvariantCulture);
  }

  public override bool Circle(Point3d center, double radius, Vector3d normal) { return Record("Circle", center, radius, normal); }
  public override bool Circle(Point3d firstPoint, Point3d secondPoint, Point3d thirdPoint) { return Record("Circle3P", firstPoint, secondPoint, thirdPoint); }
  public override bool CircularArc(Point3d center, double radius, Vector3d normal, Vector3d startVector, double sweepAngle, ArcType arcType) { return Record("Arc", center, radius, normal, startVector, sweepAngle, (int)arcType); }
  public override bool CircularArc(Point3d start, Point3d point, Point3d endingPoint, ArcType arcType) { return Record("Arc3P", start, point, endingPoint, (int)arcType); }
  public override bool Polyline(Point3dCollection points, Vector3d normal, IntPtr subEntityMarker) { return Record("Polyline", points, normal, subEntityMarker.ToInt64()); }
  public override bool Polygon(Point3dCollection points) { return Record("Polygon", points); }
  public override bool Xline(Point3d point1, Point3d point2) { return Record("Xline", point1, point2); }
  public override bool Ray(Point3d point1, Point3d point2) { return Record("Ray", point1, point2); }
  public override bool WorldLine(Point3d startPoint, Point3d endPoint) { return Record("WorldLine", startPoint, endPoint); }
  public override bool Draw(Drawable value) { Module1.RenderWorld((OdGiDrawable*)value.UnmanagedObject, (OdGiWorldDraw*)Owner); return false; }

  public override bool Text(Point3d position, Vector3d normal, Vector3d direction, string message, bool raw, TextStyle textStyle)
  {
    return Record("Text", position, normal, direction, "\"" + message + "\"", raw, textStyle == null ? "-" : Module1.OdStringGet(&((OdGiTextStyle*)textStyle.UnmanagedObject)->styleName));
  }

  public override bool Mesh(int rows, int columns, Point3dCollection points, EdgeData edgeData, FaceData faceData, VertexData vertexData, bool bAutoGenerateNormals)
  {
    return Record("Mesh", rows, columns, points, Attributes(edgeData, faceData, vertexData));
  }

  public override bool Shell(Point3dCollection points, IntegerCollection faces, EdgeData edgeData, FaceData faceData, VertexData vertexData, bool bAutoGenerateNormals)
  {
    var faceList = new int[faces.Count];
    for (int i = 0; i < faceList.Length; i++)
      faceList[i] = faces[i];
    return Record("Shell", points, faceList, Attributes(edgeData, faceData, vertexData));
  }

  static string Attributes(EdgeData edges, FaceData faces, VertexData vertices)
  {
    var parts = new List<string>();
    if (edges != null)
      parts.Add("edges" + Format(new object[] { edges.GetColors(), edges.GetTrueColors(), edges.GetLayers(), edges.GetLineTypes(), edges.GetSelectionMarkers(), edges.GetVisibility() }));
    if (faces != null)
      parts.Add("faces" + Format(new object[] { faces.GetColors(), faces.GetTrueColors(), faces.GetLayers(), faces.GetSelectionMarkers(), faces.GetVisibility(), faces.GetNormalVectors() }));
    if (vertices != null)
      parts.Add("vertices" + Format(new object[] { vertices.GetNormalVectors(), vertices.GetTrueColors() }));
    return parts.Count == 0 ? "-" : string.Join(" ", parts);
  }

  // The model transform stack: each entry is the model-to-world transform in force after that push.
  readonly List<double[]> m_transforms = new List<double[]>();

  public override bool PushModelTransform(Vector3d normal)
  {
    Push(Module1.PlaneToWorld(normal));
    return Record("PushModelTransform", normal, m_transforms.Count);
  }

  public override bool PushModelTransform(Matrix3d matrix)
  {
    var entries = new double[16];
    for (int i = 0; i < 16; i++)
      entries[i] = ((OdGeMatrix3d*)&matrix)->entry[i];
    Push(entries);
    return Record("PushModelTransform", entries, m_transforms.Count);
  }

  void Push(double[] matrix)
  {
    m_transforms.Add(Module1.Multiply(ModelToWorld(), matrix));
  }

  public override bool PopModelTransform()
  {
    if (m_transforms.Count == 0)
      throw new InvalidOperationException("PopModelTransform without a pushed transform");
    m_transforms.RemoveAt(m_transforms.Count - 1);
    return Record("PopModelTransform", m_transforms.Count);
  }

  internal double[] ModelToWorld()
  {
    return m_transforms.Count == 0 ? Module1.Identity() : m_transforms[m_transforms.Count - 1];
  }

  public override Matrix3d ModelToWorldTransform { get { return Module1.ToMatrix3d(ModelToWorld()); } }
  public override Matrix3d WorldToModelTransform { get { return Module1.ToMatrix3d(Module1.Invert(ModelToWorld())); } }

  public override bool EllipticalArc(Point3d center, Vector3d normal, double majorAxisLength, double minorAxisLength, double startDegreeInRads, double endDegreeInRads, double tiltDegreeInRads, ArcType arType)
  {
    return Record("EllipticalArc", center, normal, majorAxisLength, minorAxisLength, startDegreeInRads, endDegreeInRads, tiltDegreeInRads, (int)arType);
  }

  public override bool Text(Point3d position, Vector3d normal, Vector3d direction, double height, double width, double oblique, string message)
  {
    return Record("Text", position, normal, direction, height, width, oblique, "\"" + message + "\"");
  }

  public override bool RowOfDots(int count, Point3d start, Vector3d step) { return Record("RowOfDots", count, start, step); }

  public override bool PushClipBoundary(ClipBoundary boundary)
  {
    return Record("PushClipBoundary", boundary.ClippingFront ? boundary.FrontClipZ : double.NaN, boundary.ClippingBack ? boundary.BackClipZ : double.NaN, ++m_clips);
  }

  public override void PopClipBoundary()
  {
    if (m_clips == 0)
      throw new InvalidOperationException("PopClipBoundary without a pushed boundary");
    Record("PopClipBoundary", --m_clips);
  }

  /// <summary>
  /// These image, owner-draw, polyline-object, poly-polygon and poly-polyline primitives, and the
  /// orientation, position and scale transform pushes, throw NotSupportedException in this stub,
  /// whereas the SDK's world geometry accepts them during a regeneration.
  /// </summary>
  static System.Exception NotRendered() { return new NotSupportedException("The stand-in renderer does not draw this primitive."); }
  public override bool Image(ImageBGRA32 imageSource, Point3d position, Vector3d u, Vector3d v, TransparencyMode transparencyMode) { throw NotRendered(); }
  public override bool Image(ImageBGRA32 imageSource, Point3d position, Vector3d u, Vector3d v) { throw NotRendered(); }
  public override bool OwnerDraw(GdiDrawObject gdiDrawObject, Point3d position, Vector3d u, Vector3d v) { throw NotRendered(); }
  public override bool Polyline(Teigha.DatabaseServices.Polyline value, int fromIndex, int segments) { throw NotRendered(); }
  public override bool Polyline(Teigha.GraphicsInterface.Polyline polylineObj) { throw NotRendered(); }
  public override bool PolyPolygon(UInt32Collection numPolygonPositions, Point3dCollection polygonPositions, UInt32Collection numPolygonPoints, Point3dCollection polygonPoints, EntityColorCollection outlineColors, LinetypeCollection outlineTypes, EntityColorCollection fillColors, TransparencyCollection fillOpacities) { throw NotRendered(); }
  public override bool PolyPolyline(PolylineCollection polylineCollection) { throw NotRendered(); }
  public override Matrix3d PushOrientationTransform(OrientationBehavior behavior) { throw NotRendered(); }
  public override Matrix3d PushPositionTransform(PositionBehavior behavior, Point3d offset) { throw NotRendered(); }
  public override Matrix3d PushPositionTransform(PositionBehavior behavior, Point2d offset) { throw NotRendered(); }
  public override Matrix3d PushScaleTransform(ScaleBehavior behavior, Point3d extents) { throw NotRendered(); }
  public override Matrix3d PushScaleTransform(ScaleBehavior behavior, Point2d extents) { throw NotRendered(); }
}

internal static unsafe partial class Module1
{
  [System.Runtime.CompilerServices.ModuleInitializer]
  internal static void RegisterGraphics()
  {
    AddParents("OdGiWorldDraw", "OdGiCommonDraw", "OdGiCommonDraw", "OdRxObject", "OdGiWorldGeometry", "OdGiGeometry",
      "OdGiGeometry", "OdRxObject", "OdGiSubEntityTraits", "OdGiDrawableTraits", "OdGiDrawableTraits", "OdRxObject",
      "OdGiContext", "OdRxObject", "OdGiRasterImage", "OdRxObject");
  }

  /// <summary>A new renderer world draw on the given drawing: its traits, its context and its recording geometry.</summary>
  internal static OdGiWorldDraw* NewWorldDraw(IntPtr database, bool plotGeneration)
  {
    return (OdGiWorldDraw*)NewDraw(new WorldDrawState(), "OdGiWorldGeometry", database, plotGeneration);
  }

  /// <summary>A new renderer draw (world or viewport) on the given drawing with a recording geometry of the class.</summary>
  internal static void* NewDraw(WorldDrawState draw, string geometryClass, IntPtr database, bool plotGeneration)
  {
    var geometry = (OdMgGeometryForWorldGeometry*)NewNative(new NativeState(geometryClass));
    var recorder = new StandInGeometry((IntPtr)geometry);
    geometry->pImpObj = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(recorder));
    draw.Geometry = (IntPtr)geometry;
    draw.Traits = (IntPtr)NewNative(new SubEntityTraitsState());
    draw.Context = (IntPtr)NewNative(new ContextState(database, plotGeneration));
    recorder.Owner = (IntPtr)NewNative(draw);
    return (void*)recorder.Owner;
  }

  /// <summary>The renderer draws a drawable into the world draw: a native drawable implemented by a managed one is asked,
  /// through the drawable callbacks, for its attributes, then to draw itself; a database object does the same by itself;
  /// the stand-in's other drawables draw nothing.</summary>
  internal static void RenderWorld(OdGiDrawable* drawable, OdGiWorldDraw* worldDraw)
  {
    // Only database objects and managed drawables get calls here; any other drawable draws nothing
    // in this stub, while the SDK's renderer calls setAttributes and worldDraw on any drawable.
    // The result of the world draw callback is also ignored, so viewportDraw is never called,
    // unlike the SDK, which calls it when worldDraw returns false.
    var traits = (OdGiDrawableTraits*)WorldDraw(worldDraw).Traits;
    if (State<NativeState>(drawable) is DbObjectState)
    {
      DbObjectSubSetAttributes((OdDbObject*)drawable, traits);
      DbObjectSubWorldDraw((OdDbObject*)drawable, worldDraw);
    }
    else if (State<NativeState>(drawable) is MgDrawableState)
    {
      DrawableSetAttributes((OdMgGiDrawable*)drawable, traits);
      DrawableWorldDraw((OdMgGiDrawable*)drawable, worldDraw);
    }
  }

  // OdGeMatrix3d(): the identity.
  internal static void GeMatrix3d_Construct(OdGeMatrix3d* matrix)
  {
    ToNative(Identity(), matrix);
  }

  // The OdMgGeometry base of the viewport geometry and the OdMgCommonDraw base of the world draw: let go of
  // the managed object.
  internal static void MgGeometryForViewportGeometry_Destroy(OdMgGeometryForViewportGeometry* geometry) { FreeImpObj(&geometry->pImpObj); }
  internal static void MgCommonDrawForWorldDraw_Destroy(OdMgCommonDrawForWorldDraw* draw) { FreeImpObj(&draw->pImpObj); }

  internal static void FreeImpObj(void** handle)
  {
    if (*handle != null)
      GCHandle.FromIntPtr((IntPtr)(*handle)).Free();
    *handle = null;
  }

  // 4x4 matrices as 16 entries, row by row.
  internal static double[] Identity()
  {
    var m = new double[16];
    for (int i = 0; i < 16; i += 5)
      m[i] = 1.0;
    return m;
  }

  internal static double[] Multiply(double[] a, double[] b)
  {
    var m = new double[16];
    for (int r = 0; r < 4; r++)
      for (int c = 0; c < 4; c++)
        for (int k = 0; k < 4; k++)
          m[r * 4 + c] += a[r * 4 + k] * b[k * 4 + c];
    return m;
  }

  // Gauss-Jordan elimination with partial pivoting; a singular matrix has no inverse.
  internal static double[] Invert(double[] matrix)
  {
    var a = (double[])matrix.Clone();
    var inverse = Identity();
    for (int c = 0; c < 4; c++)
    {
      int pivot = c;
      for (int r = c + 1; r < 4; r++)
        if (Math.Abs(a[r * 4 + c]) > Math.Abs(a[pivot * 4 + c]))
          pivot = r;
      if (a[pivot * 4 + c] == 0.0)
        throw new InvalidOperationException("The model transform is singular");
      for (int k = 0; k < 4; k++)
      {
        (a[c * 4 + k], a[pivot * 4 + k]) = (a[pivot * 4 + k], a[c * 4 + k]);
        (inverse[c * 4 + k], inverse[pivot * 4 + k]) = (inverse[pivot * 4 + k], inverse[c * 4 + k]);
      }
      double scale = a[c * 4 + c];
      for (int k = 0; k < 4; k++)
      {
        a[c * 4 + k] /= scale;
        inverse[c * 4 + k] /= scale;
      }
      for (int r = 0; r < 4; r++)
      {
        double factor = a[r * 4 + c];
        if (r == c || factor == 0.0)
          continue;
        for (int k = 0; k < 4; k++)
        {
          a[r * 4 + k] -= factor * a[c * 4 + k];
          inverse[r * 4 + k] -= factor * inverse[c * 4 + k];
        }
      }
    }
    return inverse;
  }

  // The plane-to-world transform of a normal: the arbitrary axis algorithm picks the plane's x and y axes.
  internal static double[] PlaneToWorld(Vector3d normal)
  {
    double length = Math.Sqrt(normal.x * normal.x + normal.y * normal.y + normal.z * normal.z);
    double nx = normal.x / length, ny = normal.y / length, nz = normal.z / length;
    double ax, ay, az;
    if (Math.Abs(nx) < 1.0 / 64 && Math.Abs(ny) < 1.0 / 64)
    {
      ax = nz; ay = 0; az = -nx;  // world y x normal
    }
    else
    {
      ax = -ny; ay = nx; az = 0;  // world z x normal
    }
    double axisLength = Math.Sqrt(ax * ax + ay * ay + az * az);
    ax /= axisLength; ay /= axisLength; az /= axisLength;
    double bx = ny * az - nz * ay, by = nz * ax - nx * az, bz = nx * ay - ny * ax;
    return new[] { ax, bx, nx, 0, ay, by, ny, 0, az, bz, nz, 0, 0, 0, 0, 1.0 };
  }

  internal static void ToNative(double[] entries, OdGeMatrix3d* matrix)
  {
    for (int i = 0; i < 16; i++)
      matrix->entry[i] = entries[i];
  }

  internal static Matrix3d ToMatrix3d(double[] entries)
  {
    OdGeMatrix3d matrix;
    ToNative(entries, &matrix);
    return new Matrix3d(&matrix);
  }

  internal static WorldDrawState WorldDraw(void* worldDraw) { return State<WorldDrawState>(worldDraw); }

  internal static StandInGeometry Recorder(void* geometry)
  {
    return (StandInGeometry)GCHandle.FromIntPtr((IntPtr)((OdMgGeometryForWorldGeometry*)geometry)->pImpObj).Target;
  }

  static SubEntityTraitsState Traits(OdGiSubEntityTraits* traits) { return State<SubEntityTraitsState>(traits); }

  // OdGiWorldDraw / OdGiCommonDraw
  internal static OdGiWorldGeometry* GiWorldDrawGeometry(OdGiWorldDraw* wd) { return (OdGiWorldGeometry*)WorldDraw(wd).Geometry; }
  internal static OdGiRegenType GiCommonDrawRegenType(OdGiCommonDraw* cd) { return (OdGiRegenType)WorldDraw(cd).RegenType; }
  internal static bool GiCommonDrawRegenAbort(OdGiCommonDraw* cd) { return WorldDraw(cd).RegenAbort; }
  internal static OdGiSubEntityTraits* GiCommonDrawSubEntityTraits(OdGiCommonDraw* cd) { return (OdGiSubEntityTraits*)WorldDraw(cd).Traits; }
  internal static OdGiGeometry* GiCommonDrawRawGeometry(OdGiCommonDraw* cd) { return (OdGiGeometry*)WorldDraw(cd).Geometry; }
  internal static bool GiCommonDrawIsDragging(OdGiCommonDraw* cd) { return WorldDraw(cd).Dragging; }
  /// <summary>
  /// The stub returns the single stored Deviation and ignores the deviation type and the point on
  /// the curve, while the SDK's draw can give a different deviation for each type.
  /// </summary>
  internal static double GiCommonDrawDeviation(OdGiCommonDraw* cd, OdGiDeviationType type, OdGePoint3d* pointOnCurve) { return WorldDraw(cd).Deviation; }
  internal static uint GiCommonDrawNumberOfIsolines(OdGiCommonDraw* cd) { return (uint)WorldDraw(cd).Isolines; }
  internal static OdGiContext* GiCommonDrawContext(OdGiCommonDraw* cd) { return (OdGiContext*)WorldDraw(cd).Context; }

  // OdGiContext
  internal static OdDbDatabase* GiContextDatabase(OdGiContext* context) { return (OdDbDatabase*)State<ContextState>(context).Database; }
  internal static bool GiContextIsPlotGeneration(OdGiContext* context) { return State<ContextState>(context).PlotGeneration; }

  // OdGiTextStyle::setTrackKerning
  internal static void GiTextStyle_SetTrackKerning(OdGiTextStyle* style, double trackPercent) { style->trackPercent = trackPercent; }

  // OdGiSubEntityTraits
  internal static void GiSubEntityTraitsAddLight(OdGiSubEntityTraits* t, OdDbStub* light) { Traits(t).Lights.Add((IntPtr)light); }
  internal static ushort GiSubEntityTraitsColor(OdGiSubEntityTraits* t) { return Traits(t).Color; }
  internal static void GiSubEntityTraitsSetColor(OdGiSubEntityTraits* t, ushort color) { Traits(t).Color = color; }
  internal static uint GiSubEntityTraitsDrawFlags(OdGiSubEntityTraits* t) { return Traits(t).DrawFlags; }
  internal static void GiSubEntityTraitsSetDrawFlags(OdGiSubEntityTraits* t, uint flags) { Traits(t).DrawFlags = flags; }
  internal static OdGiFillType GiSubEntityTraitsFillType(OdGiSubEntityTraits* t) { return (OdGiFillType)Traits(t).FillType; }
  internal static void GiSubEntityTraitsSetFillType(OdGiSubEntityTraits* t, OdGiFillType fillType) { Traits(t).FillType = (int)fillType; }
  internal static OdDbStub* GiSubEntityTraitsLayer(OdGiSubEntityTraits* t) { return (OdDbStub*)Traits(t).Layer; }
  internal static void GiSubEntityTraitsSetLayer(OdGiSubEntityTraits* t, OdDbStub* id) { Traits(t).Layer = (IntPtr)id; }
  internal static OdDbStub* GiSubEntityTraitsLineType(OdGiSubEntityTraits* t) { return (OdDbStub*)Traits(t).LineType; }
  internal static void GiSubEntityTraitsSetLineType(OdGiSubEntityTraits* t, OdDbStub* id) { Traits(t).LineType = (IntPtr)id; }
  internal static double GiSubEntityTraitsLineTypeScale(OdGiSubEntityTraits* t) { return Traits(t).LineTypeScale; }
  internal static void GiSubEntityTraitsSetLineTypeScale(OdGiSubEntityTraits* t, double scale) { Traits(t).LineTypeScale = scale; }
  internal static int GiSubEntityTraitsLineWeight(OdGiSubEntityTraits* t) { return Traits(t).LineWeight; }
  internal static void GiSubEntityTraitsSetLineWeight(OdGiSubEntityTraits* t, int lineWeight) { Traits(t).LineWeight = lineWeight; }
  internal static OdGiMapper* GiSubEntityTraitsMapper(OdGiSubEntityTraits* t) { return (OdGiMapper*)Traits(t).Mapper; }
  internal static void GiSubEntityTraitsSetMapper(OdGiSubEntityTraits* t, OdGiMapper* mapper) { Traits(t).Mapper = (IntPtr)mapper; }
  internal static OdDbStub* GiSubEntityTraitsMaterial(OdGiSubEntityTraits* t) { return (OdDbStub*)Traits(t).Material; }
  internal static void GiSubEntityTraitsSetMaterial(OdGiSubEntityTraits* t, OdDbStub* id) { Traits(t).Material = (IntPtr)id; }
  internal static bool GiSubEntityTraitsSectionable(OdGiSubEntityTraits* t) { return Traits(t).Sectionable; }
  internal static void GiSubEntityTraitsSetSectionable(OdGiSubEntityTraits* t, bool value) { Traits(t).Sectionable = value; }
  internal static bool GiSubEntityTraitsSelectionGeom(OdGiSubEntityTraits* t) { return Traits(t).SelectionGeom; }
  internal static void GiSubEntityTraitsSetSelectionGeom(OdGiSubEntityTraits* t, bool value) { Traits(t).SelectionGeom = value; }
  internal static void GiSubEntityTraitsSetSelectionMarker(OdGiSubEntityTraits* t, IntPtr marker) { Traits(t).SelectionMarker = marker; }
  internal static double GiSubEntityTraitsThickness(OdGiSubEntityTraits* t) { return Traits(t).Thickness; }
  internal static void GiSubEntityTraitsSetThickness(OdGiSubEntityTraits* t, double thickness) { Traits(t).Thickness = thickness; }
  internal static OdCmEntityColor GiSubEntityTraitsTrueColor(OdGiSubEntityTraits* t) { return new OdCmEntityColor { m_RGBM = Traits(t).TrueColor }; }
  internal static void GiSubEntityTraitsSetTrueColor(OdGiSubEntityTraits* t, OdCmEntityColor* color) { Traits(t).TrueColor = color->m_RGBM; }
  internal static OdDbStub* GiSubEntityTraitsVisualStyle(OdGiSubEntityTraits* t) { return (OdDbStub*)Traits(t).VisualStyle; }
  internal static void GiSubEntityTraitsSetVisualStyle(OdGiSubEntityTraits* t, OdDbStub* id) { Traits(t).VisualStyle = (IntPtr)id; }
  internal static OdCmTransparency GiSubEntityTraitsTransparency(OdGiSubEntityTraits* t) { return new OdCmTransparency { m_AM = Traits(t).Transparency }; }
  internal static void GiSubEntityTraitsSetTransparency(OdGiSubEntityTraits* t, OdCmTransparency* transparency) { Traits(t).Transparency = transparency->m_AM; }

  // OdGiGeometry: the renderer's geometry is an OdMg geometry; each primitive goes through its callback to the recorder.
  internal static void GiGeometryCircle(OdGiGeometry* g, OdGePoint3d* center, double radius, OdGeVector3d* normal) { WorldGeometryCircle((OdMgGeometryForWorldGeometry*)g, center, radius, normal); }
  internal static void GiGeometryCircle(OdGiGeometry* g, OdGePoint3d* first, OdGePoint3d* second, OdGePoint3d* third) { WorldGeometryCircle((OdMgGeometryForWorldGeometry*)g, first, second, third); }
  internal static void GiGeometryCircularArc(OdGiGeometry* g, OdGePoint3d* center, double radius, OdGeVector3d* normal, OdGeVector3d* startVector, double sweepAngle, OdGiArcType arcType) { WorldGeometryCircularArc((OdMgGeometryForWorldGeometry*)g, center, radius, normal, startVector, sweepAngle, arcType); }
  internal static void GiGeometryCircularArc(OdGiGeometry* g, OdGePoint3d* first, OdGePoint3d* second, OdGePoint3d* third, OdGiArcType arcType) { WorldGeometryCircularArc((OdMgGeometryForWorldGeometry*)g, first, second, third, arcType); }
  internal static void GiGeometryPolyline(OdGiGeometry* g, int numVertices, OdGePoint3d* vertexList, OdGeVector3d* normal, int baseSubEntMarker) { WorldGeometryPolyline((OdMgGeometryForWorldGeometry*)g, numVertices, vertexList, normal, baseSubEntMarker); }
  internal static void GiGeometryPolygon(OdGiGeometry* g, int numVertices, OdGePoint3d* vertexList) { WorldGeometryPolygon((OdMgGeometryForWorldGeometry*)g, numVertices, vertexList); }
  internal static void GiGeometryXline(OdGiGeometry* g, OdGePoint3d* first, OdGePoint3d* second) { WorldGeometryXline((OdMgGeometryForWorldGeometry*)g, first, second); }
  internal static void GiGeometryRay(OdGiGeometry* g, OdGePoint3d* basePoint, OdGePoint3d* throughPoint) { WorldGeometryRay((OdMgGeometryForWorldGeometry*)g, basePoint, throughPoint); }
  internal static void GiGeometryWorldLine(OdGiGeometry* g, OdGePoint3d* points) { WorldGeometryWorldLine((OdMgGeometryForWorldGeometry*)g, points); }
  internal static void GiGeometryDraw(OdGiGeometry* g, OdGiDrawable* drawable) { WorldGeometryDraw((OdMgGeometryForWorldGeometry*)g, drawable); }
  internal static void GiGeometryPushModelTransform(OdGiGeometry* g, OdGeVector3d* normal) { WorldGeometryPushModelTransform((OdMgGeometryForWorldGeometry*)g, normal); }
  internal static void GiGeometryPushModelTransform(OdGiGeometry* g, OdGeMatrix3d* xfm) { WorldGeometryPushModelTransform((OdMgGeometryForWorldGeometry*)g, xfm); }
  internal static void GiGeometryPopModelTransform(OdGiGeometry* g) { WorldGeometryPopModelTransform((OdMgGeometryForWorldGeometry*)g); }
  internal static void GiGeometryPushClipBoundary(OdGiGeometry* g, OdGiClipBoundary* boundary) { WorldGeometryPushClipBoundary((OdMgGeometryForWorldGeometry*)g, boundary); }
  internal static void GiGeometryPopClipBoundary(OdGiGeometry* g) { WorldGeometryPopClipBoundary((OdMgGeometryForWorldGeometry*)g); }

  internal static void GiGeometryText(OdGiGeometry* g, OdGePoint3d* position, OdGeVector3d* normal, OdGeVector3d* direction, ushort* msg, int length, bool raw, OdGiTextStyle* style)
  {
    WorldGeometryText((OdMgGeometryForWorldGeometry*)g, position, normal, direction, msg, length, raw, style);
  }

  // The transforms, elliptical arcs, sized text and rows of dots have no OdMg callback: the renderer answers and records them itself.
  internal static void GiGeometryModelToWorldTransform(OdGiGeometry* g, OdGeMatrix3d* result) { ToNative(Recorder(g).ModelToWorld(), result); }
  internal static void GiGeometryWorldToModelTransform(OdGiGeometry* g, OdGeMatrix3d* result) { ToNative(Invert(Recorder(g).ModelToWorld()), result); }

  internal static void GiGeometryEllipArc(OdGiGeometry* g, OdGePoint3d* center, OdGeVector3d* normal, double majorAxisLength, double minorAxisLength, double startAngle, double endAngle, double tiltAngle, OdGiArcType arcType)
  {
    Recorder(g).EllipticalArc(new Point3d(center), new Vector3d(normal), majorAxisLength, minorAxisLength, startAngle, endAngle, tiltAngle, (ArcType)arcType);
  }

  internal static void GiGeometryText(OdGiGeometry* g, OdGePoint3d* position, OdGeVector3d* normal, OdGeVector3d* direction, double height, double width, double oblique, ushort* msg, int length)
  {
    Recorder(g).Text(new Point3d(position), new Vector3d(normal), new Vector3d(direction), height, width, oblique, new string((char*)msg, 0, length));
  }

  internal static void GiGeometryRowOfDots(OdGiGeometry* g, int count, OdGePoint3d* start, OdGeVector3d* step)
  {
    Recorder(g).RowOfDots(count, new Point3d(start), new Vector3d(step));
  }

  internal static void GiGeometryMesh(OdGiGeometry* g, int rows, int columns, OdGePoint3d* vertexList, OdGiEdgeData* edges, OdGiFaceData* faces, OdGiVertexData* vertices)
  {
    WorldGeometryMesh((OdMgGeometryForWorldGeometry*)g, rows, columns, vertexList, edges, faces, vertices);
  }

  internal static void GiGeometryShell(OdGiGeometry* g, int numVertices, OdGePoint3d* vertexList, int faceListSize, int* faceList, OdGiEdgeData* edges, OdGiFaceData* faces, OdGiVertexData* vertices)
  {
    WorldGeometryShell((OdMgGeometryForWorldGeometry*)g, numVertices, vertexList, faceListSize, faceList, edges, faces, vertices);
  }

  /// <summary>Native copies of a primitive's managed edge, face and vertex data (null where there is none), freed on Dispose.</summary>
  internal sealed class GiPrimitiveData : IDisposable
  {
    internal OdGiEdgeData* Edges;
    internal OdGiFaceData* Faces;
    internal OdGiVertexData* Vertices;
    readonly List<IntPtr> m_blocks = new List<IntPtr>();

    internal GiPrimitiveData(EdgeData edges, FaceData faces, VertexData vertices)
    {
      if (edges != null)
      {
        Edges = (OdGiEdgeData*)Block(sizeof(OdGiEdgeData));
        Edges->pColor = Copy(edges.m_colors, c => (ushort)c);
        Edges->pColors = Copy(edges.m_entityColors, c => new OdCmEntityColor { m_RGBM = c.m_RGBM });
        Edges->pLayer = (OdDbObjectId**)Copy(edges.m_layers, id => id.m_id);
        Edges->pLinetype = (OdDbObjectId**)Copy(edges.m_linetypes, id => id.m_id);
        Edges->pSelectionMarker = Copy(edges.m_selectionMarkers, m => m.ToInt32());
        Edges->pVisibility = Copy(edges.m_visibility, v => v);
      }
      if (faces != null)
      {
        Faces = (OdGiFaceData*)Block(sizeof(OdGiFaceData));
        Faces->pColor = Copy(faces.m_colors, c => (ushort)c);
        Faces->pColors = Copy(faces.m_entityColors, c => new OdCmEntityColor { m_RGBM = c.m_RGBM });
        Faces->pLayer = (OdDbObjectId**)Copy(faces.m_layers, id => id.m_id);
        Faces->pSelectionMarker = Copy(faces.m_selectionMarkers, m => m.ToInt32());
        Faces->pVisibility = Copy(faces.m_visibility, v => v);
        Faces->pNormal = Copy(faces.m_normals, n => new OdGeVector3d { x = n.x, y = n.y, z = n.z });
      }
      if (vertices != null)
      {
        Vertices = (OdGiVertexData*)Block(sizeof(OdGiVertexData));
        Vertices->pNormals = Copy(vertices.m_normals, n => new OdGeVector3d { x = n.x, y = n.y, z = n.z });
        Vertices->orientationFlag = (int)vertices.m_orientationFlag;
        Vertices->pColors = Copy(vertices.m_entityColors, c => new OdCmEntityColor { m_RGBM = c.m_RGBM });
      }
    }

    void* Block(int size)
    {
      void* block = @new((ulong)Math.Max(size, 1));
      m_blocks.Add((IntPtr)block);
      return block;
    }

    TNative* Copy<TManaged, TNative>(TManaged[] values, Func<TManaged, TNative> convert) where TNative : unmanaged
    {
      if (values == null)
        return null;
      var array = (TNative*)Block(values.Length * sizeof(TNative));
      for (int i = 0; i < values.Length; i++)
        array[i] = convert(values[i]);
      return array;
    }

    public void Dispose()
    {
      foreach (IntPtr block in m_blocks)
        delete((void*)block);
      m_blocks.Clear();
    }
  }
}
