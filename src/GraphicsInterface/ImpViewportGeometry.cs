/*
 * Both routes end at one native object. The world geometry helper wraps this wrapper's own
 * pointer, so its primitives, transforms and clip boundaries act on the same native geometry that
 * the eye and device primitives draw into. Each eye or device primitive goes through Primitive.
 * Primitive converts the point collection into a native vertex array, pins the array and calls the
 * matching native function with the geometry, the count and the array. These four calls report
 * false.
 */
using System;
using Teigha.Colors;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
  /// <summary>
  /// The viewport geometry of a native viewport draw: the primitives it shares with a world geometry go the
  /// world geometry's way to the native geometry; those in eye and device coordinates go to the native viewport geometry.
  /// </summary>
  internal sealed unsafe partial class ImpViewportGeometry : ViewportGeometry
  {
    /// <summary>
    /// Built on this wrapper's own native pointer with autoDelete false; the autoDelete that this
    /// wrapper received goes only to the base.
    /// </summary>
    readonly ImpWorldGeometry m_geometry;

    public ImpViewportGeometry(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
      // Created once per wrapper and reused by every delegated call below.
      m_geometry = new ImpWorldGeometry(unmanagedPointer, false);
    }

    /// <summary>
    /// From here through the push transforms, each override passes its arguments unchanged and
    /// returns whatever the world geometry returns.
    /// </summary>
    public override bool Circle(Point3d center, double radius, Vector3d normal) { return m_geometry.Circle(center, radius, normal); }
    public override bool Circle(Point3d firstPoint, Point3d secondPoint, Point3d thirdPoint) { return m_geometry.Circle(firstPoint, secondPoint, thirdPoint); }
    public override bool CircularArc(Point3d center, double radius, Vector3d normal, Vector3d startVector, double sweepAngle, ArcType arcType) { return m_geometry.CircularArc(center, radius, normal, startVector, sweepAngle, arcType); }
    public override bool CircularArc(Point3d start, Point3d point, Point3d endingPoint, ArcType arcType) { return m_geometry.CircularArc(start, point, endingPoint, arcType); }
    /// <summary>
    /// Drawing a nested drawable also goes through the world geometry.
    /// </summary>
    public override bool Draw(Drawable value) { return m_geometry.Draw(value); }
    public override bool Polyline(Point3dCollection points, Vector3d normal, IntPtr subEntityMarker) { return m_geometry.Polyline(points, normal, subEntityMarker); }
    public override bool Polygon(Point3dCollection points) { return m_geometry.Polygon(points); }
    public override bool Mesh(int rows, int columns, Point3dCollection points, EdgeData edgeData, FaceData faceData, VertexData vertexData, bool bAutoGenerateNormals) { return m_geometry.Mesh(rows, columns, points, edgeData, faceData, vertexData, bAutoGenerateNormals); }
    public override bool Shell(Point3dCollection points, IntegerCollection faces, EdgeData edgeData, FaceData faceData, VertexData vertexData, bool bAutoGenerateNormals) { return m_geometry.Shell(points, faces, edgeData, faceData, vertexData, bAutoGenerateNormals); }
    /// <summary>
    /// Push and pop calls reach the same native geometry as the eye and device primitives, so any
    /// clip or transform state they change sits on the native object those primitives also draw
    /// into.
    /// </summary>
    public override void PopClipBoundary() { m_geometry.PopClipBoundary(); }
    public override bool PopModelTransform() { return m_geometry.PopModelTransform(); }
    public override bool PushClipBoundary(ClipBoundary boundary) { return m_geometry.PushClipBoundary(boundary); }
    public override bool PushModelTransform(Vector3d normal) { return m_geometry.PushModelTransform(normal); }
    public override bool PushModelTransform(Matrix3d matrix) { return m_geometry.PushModelTransform(matrix); }
    /// <summary>
    /// Read from the world geometry on every access rather than stored here.
    /// </summary>
    public override Matrix3d ModelToWorldTransform { get { return m_geometry.ModelToWorldTransform; } }
    public override Matrix3d WorldToModelTransform { get { return m_geometry.WorldToModelTransform; } }
    public override bool Ray(Point3d point1, Point3d point2) { return m_geometry.Ray(point1, point2); }
    public override bool Text(Point3d position, Vector3d normal, Vector3d direction, string message, bool raw, TextStyle textStyle) { return m_geometry.Text(position, normal, direction, message, raw, textStyle); }
    public override bool Text(Point3d position, Vector3d normal, Vector3d direction, double height, double width, double oblique, string message) { return m_geometry.Text(position, normal, direction, height, width, oblique, message); }
    public override bool EllipticalArc(Point3d center, Vector3d normal, double majorAxisLength, double minorAxisLength, double startDegreeInRads, double endDegreeInRads, double tiltDegreeInRads, ArcType arType) { return m_geometry.EllipticalArc(center, normal, majorAxisLength, minorAxisLength, startDegreeInRads, endDegreeInRads, tiltDegreeInRads, arType); }
    public override bool RowOfDots(int count, Point3d start, Vector3d step) { return m_geometry.RowOfDots(count, start, step); }
    public override bool Polyline(Polyline polylineObj) { return m_geometry.Polyline(polylineObj); }
    public override bool PolyPolyline(PolylineCollection polylineCollection) { return m_geometry.PolyPolyline(polylineCollection); }
    public override bool WorldLine(Point3d startPoint, Point3d endPoint) { return m_geometry.WorldLine(startPoint, endPoint); }
    public override bool Xline(Point3d point1, Point3d point2) { return m_geometry.Xline(point1, point2); }
    public override bool Image(ImageBGRA32 imageSource, Point3d position, Vector3d u, Vector3d v, TransparencyMode transparencyMode) { return m_geometry.Image(imageSource, position, u, v, transparencyMode); }
    public override bool Image(ImageBGRA32 imageSource, Point3d position, Vector3d u, Vector3d v) { return m_geometry.Image(imageSource, position, u, v); }
    public override bool OwnerDraw(GdiDrawObject gdiDrawObject, Point3d position, Vector3d u, Vector3d v) { return m_geometry.OwnerDraw(gdiDrawObject, position, u, v); }
    public override bool Polyline(Teigha.DatabaseServices.Polyline value, int fromIndex, int segments) { return m_geometry.Polyline(value, fromIndex, segments); }
    public override bool PolyPolygon(UInt32Collection numPolygonPositions, Point3dCollection polygonPositions, UInt32Collection numPolygonPoints, Point3dCollection polygonPoints, EntityColorCollection outlineColors, LinetypeCollection outlineTypes, EntityColorCollection fillColors, TransparencyCollection fillOpacities) { return m_geometry.PolyPolygon(numPolygonPositions, polygonPositions, numPolygonPoints, polygonPoints, outlineColors, outlineTypes, fillColors, fillOpacities); }
    /// <summary>
    /// These push calls return the matrix that the world geometry returns for the pushed behavior.
    /// </summary>
    public override Matrix3d PushOrientationTransform(OrientationBehavior behavior) { return m_geometry.PushOrientationTransform(behavior); }
    public override Matrix3d PushPositionTransform(PositionBehavior behavior, Point3d offset) { return m_geometry.PushPositionTransform(behavior, offset); }
    public override Matrix3d PushPositionTransform(PositionBehavior behavior, Point2d offset) { return m_geometry.PushPositionTransform(behavior, offset); }
    public override Matrix3d PushScaleTransform(ScaleBehavior behavior, Point3d extents) { return m_geometry.PushScaleTransform(behavior, extents); }
    public override Matrix3d PushScaleTransform(ScaleBehavior behavior, Point2d extents) { return m_geometry.PushScaleTransform(behavior, extents); }

    /// <summary>
    /// Each eye or device primitive names its native function by address and leaves the conversion
    /// and the call to Primitive.
    /// </summary>
    public override bool PolylineEye(Point3dCollection points) { return Primitive(&Module1.GiViewportGeometryPolylineEye, points); }
    public override bool PolygonEye(Point3dCollection points) { return Primitive(&Module1.GiViewportGeometryPolygonEye, points); }
    public override bool DeviceContextPolyline(Point3dCollection points) { return Primitive(&Module1.GiViewportGeometryPolylineDc, points); }
    public override bool DeviceContextPolygon(Point3dCollection points) { return Primitive(&Module1.GiViewportGeometryPolygonDc, points); }

    /// <summary>
    /// Takes a static function pointer instead of a delegate, so no delegate object is allocated.
    /// The native function is called directly with the geometry pointer, the vertex count and the
    /// vertex array.
    /// </summary>
    bool Primitive(delegate*<OdGiViewportGeometry*, int, OdGePoint3d*, void> native, Point3dCollection points)
    {
      // Copies the collection into a native point array, and the array's length becomes the count
      // passed below.
      OdGePoint3d[] vertices = ImpWorldGeometry.Vertices(points);
      // Pins the array so the garbage collector cannot move it while native code reads it. An
      // empty array pins as a null pointer, so native code then gets a count of 0 and a null list.
      fixed (OdGePoint3d* vertexList = vertices)
        native(GetImpObj(), vertices.Length, vertexList);
      // The result is false whatever the native function did, since the native functions here
      // return nothing.
      return false;
    }
  }
}
