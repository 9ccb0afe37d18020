/*
 * Hands world-geometry primitives to a native geometry object whose pointer this wrapper holds.
 * Most drawing methods take the address of each managed point, vector or matrix argument, cast it
 * to the matching native type and call one native function; this relies on the managed and native
 * types sharing the same layout. Point collections are copied into native point arrays by Vertices
 * and pinned only for the length of the call. Polyline objects, polyline collections and
 * poly-polygons are split into calls to the simpler overloads. The overloads at the end throw a
 * NotImplementedYet exception instead of drawing.
 */
using System;
using Teigha.Colors;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  /// <summary>
  /// The world geometry of a native world draw: each primitive is handed to the native geometry.
  /// </summary>
  internal sealed unsafe partial class ImpWorldGeometry : WorldGeometry
  {
    public ImpWorldGeometry(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Cast afresh on every use; once the wrapper is disposed the stored pointer is zero and this
    /// yields null.
    /// </summary>
    OdGiGeometry* Native
    {
      get { return (OdGiGeometry*)UnmanagedObject.ToPointer(); }
    }

    /// <summary>
    /// Returns the exception rather than throwing it, so callers write throw Unsupported() and the
    /// compiler sees that those bool and Matrix3d methods end without a return value.
    /// </summary>
    static System.Exception Unsupported()
    {
      return new Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported method!");
    }

    public override bool Circle(Point3d center, double radius, Vector3d normal)
    {
      // Value parameters are locals on the stack, so their addresses can be taken without fixed;
      // the pointers must not outlive this call.
      Module1.GiGeometryCircle(Native, (OdGePoint3d*)&center, radius, (OdGeVector3d*)&normal);
      // The result is false whatever the native call did, and the other bool methods here return
      // false in the same way.
      return false;
    }

    public override bool Circle(Point3d firstPoint, Point3d secondPoint, Point3d thirdPoint)
    {
      Module1.GiGeometryCircle(Native, (OdGePoint3d*)&firstPoint, (OdGePoint3d*)&secondPoint, (OdGePoint3d*)&thirdPoint);
      return false;
    }

    public override bool CircularArc(Point3d center, double radius, Vector3d normal, Vector3d startVector, double sweepAngle, ArcType arcType)
    {
      Module1.GiGeometryCircularArc(Native, (OdGePoint3d*)&center, radius, (OdGeVector3d*)&normal, (OdGeVector3d*)&startVector, sweepAngle, (OdGiArcType)arcType);
      return false;
    }

    public override bool CircularArc(Point3d start, Point3d point, Point3d endingPoint, ArcType arcType)
    {
      Module1.GiGeometryCircularArc(Native, (OdGePoint3d*)&start, (OdGePoint3d*)&point, (OdGePoint3d*)&endingPoint, (OdGiArcType)arcType);
      return false;
    }

    public override bool Draw(Drawable value)
    {
      // A drawable backed by a native object is passed as its own native pointer, with no extra
      // allocation.
      if (value.UnmanagedObject != IntPtr.Zero)
      {
        Module1.GiGeometryDraw(Native, value.GetImpObj());
        return false;
      }
      // A caller's drawable has no native object: it is handed on in a native drawable that holds it.
      OdMgGiDrawable* native = Module1.NewMgGiDrawable(value);
      try
      {
        Module1.GiGeometryDraw(Native, (OdGiDrawable*)native);
      }
      finally
      {
        // Released in finally so the native holder is freed even when the native draw throws.
        Module1.ReleaseMgGiDrawable(native);
      }
      return false;
    }

    public override bool Polyline(Point3dCollection points, Vector3d normal, IntPtr subEntityMarker)
    {
      OdGePoint3d[] vertices = Vertices(points);
      // The pinned pointer is valid only for the following call; an empty collection gives a
      // zero-length array, which fixed turns into a null pointer passed with length 0.
      fixed (OdGePoint3d* vertexList = vertices)
        Module1.GiGeometryPolyline(Native, vertices.Length, vertexList, (OdGeVector3d*)&normal, subEntityMarker.ToInt32());
      return false;
    }

    public override bool Polygon(Point3dCollection points)
    {
      OdGePoint3d[] vertices = Vertices(points);
      fixed (OdGePoint3d* vertexList = vertices)
        Module1.GiGeometryPolygon(Native, vertices.Length, vertexList);
      return false;
    }

    public override bool Mesh(int rows, int columns, Point3dCollection points, EdgeData edgeData, FaceData faceData, VertexData vertexData, bool bAutoGenerateNormals)
    {
      OdGePoint3d[] vertices = Vertices(points);
      // The helper built from the edge, face and vertex data is disposed after the call, and the
      // vertex pin nested inside it is released first.
      using (var data = new Module1.GiPrimitiveData(edgeData, faceData, vertexData))
      fixed (OdGePoint3d* vertexList = vertices)
        Module1.GiGeometryMesh(Native, rows, columns, vertexList, data.Edges, data.Faces, data.Vertices);
      return false;
    }

    public override bool Shell(Point3dCollection points, IntegerCollection faces, EdgeData edgeData, FaceData faceData, VertexData vertexData, bool bAutoGenerateNormals)
    {
      OdGePoint3d[] vertices = Vertices(points);
      // The face list is copied item by item into a contiguous int array for pinning; its length
      // is the number of integers, not the number of faces.
      int[] faceList = new int[faces.Count];
      for (int i = 0; i < faceList.Length; i++)
        faceList[i] = faces[i];
      using (var data = new Module1.GiPrimitiveData(edgeData, faceData, vertexData))
      fixed (OdGePoint3d* vertexList = vertices)
      fixed (int* faceListPtr = faceList)
        Module1.GiGeometryShell(Native, vertices.Length, vertexList, faceList.Length, faceListPtr, data.Edges, data.Faces, data.Vertices);
      return false;
    }

    public override void PopClipBoundary()
    {
      Module1.GiGeometryPopClipBoundary(Native);
    }

    /// <summary>
    /// No count of pushes is kept here, so matching each push with a pop is left to the caller.
    /// </summary>
    public override bool PopModelTransform()
    {
      Module1.GiGeometryPopModelTransform(Native);
      return false;
    }

    public override bool PushClipBoundary(ClipBoundary boundary)
    {
      Module1.GiGeometryPushClipBoundary(Native, boundary.GetImpObj());
      return false;
    }

    public override bool PushModelTransform(Vector3d normal)
    {
      Module1.GiGeometryPushModelTransform(Native, (OdGeVector3d*)&normal);
      return false;
    }

    public override bool PushModelTransform(Matrix3d matrix)
    {
      Module1.GiGeometryPushModelTransform(Native, (OdGeMatrix3d*)&matrix);
      return false;
    }

    public override Matrix3d ModelToWorldTransform
    {
      get
      {
        OdGeMatrix3d matrix;
        // Each read asks the native geometry again and builds the result from a stack-local native
        // matrix that the call fills.
        Module1.GiGeometryModelToWorldTransform(Native, &matrix);
        return new Matrix3d(&matrix);
      }
    }

    public override Matrix3d WorldToModelTransform
    {
      get
      {
        OdGeMatrix3d matrix;
        Module1.GiGeometryWorldToModelTransform(Native, &matrix);
        return new Matrix3d(&matrix);
      }
    }

    public override bool Ray(Point3d point1, Point3d point2)
    {
      Module1.GiGeometryRay(Native, (OdGePoint3d*)&point1, (OdGePoint3d*)&point2);
      return false;
    }

    public override bool Text(Point3d position, Vector3d normal, Vector3d direction, string message, bool raw, TextStyle textStyle)
    {
      // fixed pins the string's UTF-16 characters, which match the ushort units passed with the
      // explicit length; a null text style is passed as a null pointer.
      fixed (char* msg = message)
        Module1.GiGeometryText(Native, (OdGePoint3d*)&position, (OdGeVector3d*)&normal, (OdGeVector3d*)&direction, (ushort*)msg, message.Length, raw, textStyle == null ? null : textStyle.GetImpObj());
      return false;
    }

    public override bool Text(Point3d position, Vector3d normal, Vector3d direction, double height, double width, double oblique, string message)
    {
      fixed (char* msg = message)
        Module1.GiGeometryText(Native, (OdGePoint3d*)&position, (OdGeVector3d*)&normal, (OdGeVector3d*)&direction, height, width, oblique, (ushort*)msg, message.Length);
      return false;
    }

    public override bool EllipticalArc(Point3d center, Vector3d normal, double majorAxisLength, double minorAxisLength, double startDegreeInRads, double endDegreeInRads, double tiltDegreeInRads, ArcType arType)
    {
      Module1.GiGeometryEllipArc(Native, (OdGePoint3d*)&center, (OdGeVector3d*)&normal, majorAxisLength, minorAxisLength, startDegreeInRads, endDegreeInRads, tiltDegreeInRads, (OdGiArcType)arType);
      return false;
    }

    public override bool RowOfDots(int count, Point3d start, Vector3d step)
    {
      Module1.GiGeometryRowOfDots(Native, count, (OdGePoint3d*)&start, (OdGeVector3d*)&step);
      return false;
    }

    // A polyline object and a collection of them are drawn as the polylines they hold.
    public override bool Polyline(Polyline polylineObj)
    {
      // The polyline's base sub-entity marker becomes the marker argument, so it goes through the
      // same Int32 conversion.
      return Polyline(polylineObj.Points, polylineObj.Normal, polylineObj.BaseSubEntMarker);
    }

    public override bool PolyPolyline(PolylineCollection polylineCollection)
    {
      // Each polyline is drawn in collection order and its result ignored; an empty collection
      // draws nothing.
      for (int i = 0; i < polylineCollection.Count; i++)
        Polyline(polylineCollection[i]);
      return false;
    }

    // Polygon i has the next numPolygonPoints[i] points and is drawn at each of its next numPolygonPositions[i]
    // positions, each moving its points by that position; the colours, line types and opacities have no trait here.
    public override bool PolyPolygon(UInt32Collection numPolygonPositions, Point3dCollection polygonPositions, UInt32Collection numPolygonPoints, Point3dCollection polygonPoints, EntityColorCollection outlineColors, LinetypeCollection outlineTypes, EntityColorCollection fillColors, TransparencyCollection fillOpacities)
    {
      // point indexes the first point of polygon i and advances by its point count after all its
      // copies, while position runs on through polygonPositions across all polygons.
      // numPolygonPositions therefore needs an entry for each polygon, and polygonPositions needs
      // as many points as those entries add up to. Example: point counts [3,4] with position
      // counts [2,1] draw points 0–2 at positions 0 and 1, then points 3–6 at position 2.
      for (int i = 0, point = 0, position = 0; i < numPolygonPoints.Count; point += (int)numPolygonPoints[i++])
        for (uint j = 0; j < numPolygonPositions[i]; j++, position++)
        {
          Point3d at = polygonPositions[position];
          // Each copy gets a fresh collection; the point (1,0,0) drawn at position (10,5,0)
          // becomes (11,5,0).
          var polygon = new Point3dCollection();
          for (int k = point; k < point + numPolygonPoints[i]; k++)
            polygon.Add(new Point3d(polygonPoints[k].x + at.x, polygonPoints[k].y + at.y, polygonPoints[k].z + at.z));
          Polygon(polygon);
        }
      return false;
    }

    public override bool WorldLine(Point3d startPoint, Point3d endPoint)
    {
      // The native line takes an array of two points, built on the stack so it needs no pin and is
      // gone when the method returns.
      OdGePoint3d* points = stackalloc OdGePoint3d[2];
      points[0] = *(OdGePoint3d*)&startPoint;
      points[1] = *(OdGePoint3d*)&endPoint;
      Module1.GiGeometryWorldLine(Native, points);
      return false;
    }

    public override bool Xline(Point3d point1, Point3d point2)
    {
      Module1.GiGeometryXline(Native, (OdGePoint3d*)&point1, (OdGePoint3d*)&point2);
      return false;
    }

    /// <summary>
    /// Copies each point by reinterpreting it as the native point, keeping the order; an empty
    /// collection gives an empty array.
    /// </summary>
    internal static OdGePoint3d[] Vertices(Point3dCollection points)
    {
      var vertices = new OdGePoint3d[points.Count];
      for (int i = 0; i < vertices.Length; i++)
      {
        Point3d point = points[i];
        vertices[i] = *(OdGePoint3d*)&point;
      }
      return vertices;
    }

    // What the stand-in renderer cannot draw: it has no image source it can read, no GDI, no polyline entity
    // and no view for behaviour-bound transforms.
    public override bool Image(ImageBGRA32 imageSource, Point3d position, Vector3d u, Vector3d v, TransparencyMode transparencyMode) { throw Unsupported(); }
    public override bool Image(ImageBGRA32 imageSource, Point3d position, Vector3d u, Vector3d v) { throw Unsupported(); }
    public override bool OwnerDraw(GdiDrawObject gdiDrawObject, Point3d position, Vector3d u, Vector3d v) { throw Unsupported(); }
    public override bool Polyline(Teigha.DatabaseServices.Polyline value, int fromIndex, int segments) { throw Unsupported(); }
    public override Matrix3d PushOrientationTransform(OrientationBehavior behavior) { throw Unsupported(); }
    public override Matrix3d PushPositionTransform(PositionBehavior behavior, Point3d offset) { throw Unsupported(); }
    public override Matrix3d PushPositionTransform(PositionBehavior behavior, Point2d offset) { throw Unsupported(); }
    public override Matrix3d PushScaleTransform(ScaleBehavior behavior, Point3d extents) { throw Unsupported(); }
    public override Matrix3d PushScaleTransform(ScaleBehavior behavior, Point2d extents) { throw Unsupported(); }
  }
}
