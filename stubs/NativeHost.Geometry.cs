// Stand-in for the host application: the geometry objects (OdGe lines, planes, arcs, cylinders, NURBS
// curves, ...) and colours a host program hands to TD_Mgd. Callers wrap them with X.Create(IntPtr, bool).
using System;
using Teigha.Geometry;

namespace StandIn
{
  public static unsafe partial class NativeHost
  {
    static GeVec Vec(Point3d p) { return new GeVec(p.x, p.y, p.z); }
    static GeVec Vec(Vector3d v) { return new GeVec(v.x, v.y, v.z); }
    static GeVec Vec(Point2d p) { return new GeVec(p.x, p.y, 0); }

    /// <summary>The infinite line through two points.</summary>
    public static IntPtr NewLine3d(Point3d point1, Point3d point2)
    {
      return (IntPtr)Module1.GeNewLine("OdGeLine3d", Vec(point1), Vec(point2) - Vec(point1), double.NegativeInfinity, double.PositiveInfinity);
    }

    /// <summary>The segment from one point to another.</summary>
    public static IntPtr NewLineSegment3d(Point3d start, Point3d end)
    {
      return (IntPtr)Module1.GeNewLine("OdGeLineSeg3d", Vec(start), Vec(end) - Vec(start), 0, 1);
    }

    /// <summary>The ray from a point through another.</summary>
    public static IntPtr NewRay3d(Point3d origin, Point3d through)
    {
      return (IntPtr)Module1.GeNewLine("OdGeRay3d", Vec(origin), Vec(through) - Vec(origin), 0, double.PositiveInfinity);
    }

    /// <summary>The 2d ray from a point through another.</summary>
    public static IntPtr NewRay2d(Point2d origin, Point2d through)
    {
      return (IntPtr)Module1.GeNewLine("OdGeRay2d", Vec(origin), Vec(through) - Vec(origin), 0, double.PositiveInfinity);
    }

    /// <summary>The plane through a point with a normal.</summary>
    public static IntPtr NewPlane(Point3d origin, Vector3d normal)
    {
      var plane = new GePlaneState("OdGePlane") { Origin = Vec(origin) };
      plane.SetNormal(Vec(normal));
      return (IntPtr)Module1.NewNative(plane);
    }

    /// <summary>The parallelogram with corners origin, corner1, corner2 and corner1 + corner2 - origin.</summary>
    public static IntPtr NewBoundedPlane(Point3d origin, Point3d corner1, Point3d corner2)
    {
      return (IntPtr)Module1.NewNative(new GePlaneState("OdGeBoundedPlane") { Origin = Vec(origin), U = Vec(corner1) - Vec(origin), V = Vec(corner2) - Vec(origin) });
    }

    /// <summary>The elliptical arc around center from startAngle to endAngle, measured from the major axis towards the minor axis.</summary>
    public static IntPtr NewEllipticalArc3d(Point3d center, Vector3d majorAxis, Vector3d minorAxis, double majorRadius, double minorRadius, double startAngle, double endAngle)
    {
      GeVec major = Vec(majorAxis).Unit, minor = Vec(minorAxis);
      return (IntPtr)Module1.NewNative(new GeEllipArcState("OdGeEllipArc3d")
      {
        Center = Vec(center), Major = major, Minor = (minor - major * minor.Dot(major)).Unit,
        MajorRadius = majorRadius, MinorRadius = minorRadius, Start = startAngle, End = endAngle,
      });
    }

    /// <summary>The 2d elliptical arc around center, its minor axis a quarter turn counterclockwise from its major axis.</summary>
    public static IntPtr NewEllipticalArc2d(Point2d center, Vector2d majorAxis, double majorRadius, double minorRadius, double startAngle, double endAngle)
    {
      GeVec major = new GeVec(majorAxis.x, majorAxis.y, 0).Unit;
      return (IntPtr)Module1.NewNative(new GeEllipArcState("OdGeEllipArc2d")
      {
        Center = Vec(center), Major = major, Minor = new GeVec(-major.Y, major.X, 0),
        MajorRadius = majorRadius, MinorRadius = minorRadius, Start = startAngle, End = endAngle,
      });
    }

    /// <summary>The cylinder of a radius around the axis through origin, from height 0 to height, sweeping angle round from refAxis.</summary>
    public static IntPtr NewCylinder(double radius, Point3d origin, Vector3d axis, Vector3d refAxis, double height, double angle)
    {
      GeVec unit = Vec(axis).Unit, reference = Vec(refAxis);
      return (IntPtr)Module1.NewNative(new GeCylinderState
      {
        Origin = Vec(origin), Axis = unit, RefAxis = (reference - unit * reference.Dot(unit)).Unit, Radius = radius, Low = 0, High = height, Start = 0, End = angle,
      });
    }

    /// <summary>The 2d NURBS curve (weights 1) of a degree, its knots and control points.</summary>
    public static IntPtr NewNurbCurve2d(int degree, double[] knots, Point2d[] controlPoints)
    {
      return (IntPtr)Module1.NewNative(new GeNurbCurve2dState { Degree = degree, Knots = (double[])knots.Clone(), Points = Array.ConvertAll(controlPoints, Vec) });
    }

    /// <summary>The 2d curve at a distance from a curve.</summary>
    public static IntPtr NewOffsetCurve2d(IntPtr curve, double distance)
    {
      return (IntPtr)Module1.NewNative(new GeCurveRefState("OdGeOffsetCurve2d") { Curve = curve, Value = distance });
    }

    /// <summary>The 3d curve at a distance from a curve.</summary>
    public static IntPtr NewOffsetCurve3d(IntPtr curve, double distance)
    {
      return (IntPtr)Module1.NewNative(new GeCurveRefState("OdGeOffsetCurve3d") { Curve = curve, Value = distance });
    }

    /// <summary>The point of a 2d curve at a parameter.</summary>
    public static IntPtr NewPointOnCurve2d(IntPtr curve, double parameter)
    {
      return (IntPtr)Module1.NewNative(new GeCurveRefState("OdGePointOnCurve2d") { Curve = curve, Value = parameter });
    }

    /// <summary>The interval [lower, upper].</summary>
    public static IntPtr NewInterval(double lower, double upper)
    {
      return (IntPtr)Module1.NewNative(new GeIntervalState { Lower = lower, Upper = upper });
    }

    /// <summary>An empty curve-curve intersector, 2d or 3d.</summary>
    public static IntPtr NewCurveCurveIntersector(bool is3d)
    {
      return (IntPtr)Module1.NewNative(new GeCurveCurveIntState(is3d ? "OdGeCurveCurveInt3d" : "OdGeCurveCurveInt2d"));
    }

    /// <summary>An empty curve boundary.</summary>
    public static IntPtr NewCurveBoundary()
    {
      return (IntPtr)Module1.NewNative(new GeCurveBoundaryState());
    }

    /// <summary>An empty array of curve pointers (the native of Curve2dCollection and Curve3dCollection).</summary>
    public static IntPtr NewCurveArray()
    {
      return (IntPtr)Module1.Curve2dArrayCopy(null);
    }

    /// <summary>A knot vector holding the knots.</summary>
    public static IntPtr NewKnotVector(double[] knots)
    {
      var vector = (OdGeKnotVector*)Module1.@new((ulong)sizeof(OdGeKnotVector));
      vector->data = (double*)Module1.@new((ulong)(Math.Max(knots.Length, 1) * sizeof(double)));
      vector->count = knots.Length;
      for (int i = 0; i < knots.Length; i++)
        vector->data[i] = knots[i];
      return (IntPtr)vector;
    }

    /// <summary>A true colour, with a colour name and book name when they are not null.</summary>
    public static IntPtr NewColor(byte red, byte green, byte blue, string colorName, string bookName)
    {
      OdCmEntityColor entityColor = default;
      Module1.CmEntityColor_SetRGB(&entityColor, red, green, blue);
      OdCmColor* color = Module1.CmColorNew(entityColor.m_RGBM);
      Module1.OdStringSet(&color->m_colorName, colorName);
      Module1.OdStringSet(&color->m_bookName, bookName);
      return (IntPtr)color;
    }
  }
}
