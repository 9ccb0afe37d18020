// Stand-in for the native CAD SDK: the geometry library (OdGe lines, planes, elliptical arcs, cylinders,
// NURBS curves, offset curves, curve arrays, knot vectors, intervals, intersectors, curve boundaries) and
// the colour value OdCmColor. Each Ge object keeps the values it is made of and computes from them.
global using OdGeCurve2dArray = OdGeCurve2dPtrArray;
global using OdGeCurve3dArray = OdGeCurve2dPtrArray;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal struct OdGeTol { internal double m_equalPoint, m_equalVector; }

internal struct OdGeEntity2d { internal IntPtr m_state; }
internal struct OdGeEntity3d { internal IntPtr m_state; }
internal struct OdGeCurve2d { internal IntPtr m_state; }
internal struct OdGeCurve3d { internal IntPtr m_state; }
internal struct OdGeSurface { internal IntPtr m_state; }
internal struct OdGePlanarEnt { internal IntPtr m_state; }
internal struct OdGeLinearEnt2d { internal IntPtr m_state; }
internal struct OdGeLinearEnt3d { internal IntPtr m_state; }
internal struct OdGePointEnt2d { internal IntPtr m_state; }
internal struct OdGeLine2d { internal IntPtr m_state; }
internal struct OdGeLineSeg2d { internal IntPtr m_state; }
internal struct OdGeLine3d { internal IntPtr m_state; }
internal struct OdGeLineSeg3d { internal IntPtr m_state; }
internal struct OdGeRay2d { internal IntPtr m_state; }
internal struct OdGeRay3d { internal IntPtr m_state; }
internal struct OdGeBoundedPlane { internal IntPtr m_state; }
internal struct OdGeCylinder { internal IntPtr m_state; }
internal struct OdGeEllipArc2d { internal IntPtr m_state; }
internal struct OdGeEllipArc3d { internal IntPtr m_state; }
internal struct OdGeNurbCurve2d { internal IntPtr m_state; }
internal struct OdGePolyline2d { internal IntPtr m_state; }
internal struct OdGePosition3d { internal IntPtr m_state; }
internal struct OdGePointOnCurve3d { internal IntPtr m_state; }
internal struct OdGePointOnSurface { internal IntPtr m_state; }
internal struct OdGeExternalCurve2d { internal IntPtr m_state; }
internal struct OdGeExternalCurve3d { internal IntPtr m_state; }
internal struct OdGeExternalSurface { internal IntPtr m_state; }
internal struct OdGeExternalBoundedSurface { internal IntPtr m_state; }
internal struct OdGeCurveCurveInt2d { internal IntPtr m_state; }
internal struct OdGeCurveCurveInt3d { internal IntPtr m_state; }
internal struct OdGeCurveBoundary { internal IntPtr m_state; }
internal struct OdGeInterval { internal IntPtr m_state; }

internal unsafe struct OdGePlane
{
  internal IntPtr m_state;

  /// <summary>Makes this the plane a x + b y + c z + d = 0.</summary>
  internal void set(double a, double b, double c, double d)
  {
    fixed (OdGePlane* self = &this)
    {
      var plane = Module1.State<GePlaneState>(self);
      GeVec normal = new GeVec(a, b, c);
      double length = normal.Length;
      plane.Origin = normal * (-d / (length * length));
      plane.SetNormal(normal);
    }
  }
}

internal unsafe struct OdGeOffsetCurve2d
{
  internal IntPtr m_state;

  internal OdGeCurve2d* curve()
  {
    fixed (OdGeOffsetCurve2d* self = &this)
      return (OdGeCurve2d*)Module1.State<GeCurveRefState>(self).Curve;
  }
}

internal unsafe struct OdGeOffsetCurve3d
{
  internal IntPtr m_state;

  internal OdGeCurve3d* curve()
  {
    fixed (OdGeOffsetCurve3d* self = &this)
      return (OdGeCurve3d*)Module1.State<GeCurveRefState>(self).Curve;
  }
}

internal unsafe struct OdGePointOnCurve2d
{
  internal IntPtr m_state;

  internal OdGeCurve2d* curve()
  {
    fixed (OdGePointOnCurve2d* self = &this)
      return (OdGeCurve2d*)Module1.State<GeCurveRefState>(self).Curve;
  }

  internal double parameter()
  {
    fixed (OdGePointOnCurve2d* self = &this)
      return Module1.State<GeCurveRefState>(self).Value;
  }
}

/// <summary>A knot vector: its knots in unmanaged memory.</summary>
internal unsafe struct OdGeKnotVector
{
  internal double* data;
  internal int count;

  internal double* GetAt(int index) { return data + index; }

  internal int length() { return count; }
}

/// <summary>A colour: its RGBM value, colour name and colour book name.</summary>
internal struct OdCmColor
{
  internal OdCmEntityColor m_color;
  internal OdString m_colorName;
  internal OdString m_bookName;
}

/// <summary>A 3d vector for the stand-in's computations (2d entities use z = 0).</summary>
internal struct GeVec
{
  internal double X, Y, Z;

  internal GeVec(double x, double y, double z) { X = x; Y = y; Z = z; }
  internal unsafe GeVec(OdGePoint3d* p) : this(p->x, p->y, p->z) { }
  internal unsafe GeVec(OdGeVector3d* v) : this(v->x, v->y, v->z) { }

  public static GeVec operator +(GeVec a, GeVec b) { return new GeVec(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
  public static GeVec operator -(GeVec a, GeVec b) { return new GeVec(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
  public static GeVec operator *(GeVec a, double s) { return new GeVec(a.X * s, a.Y * s, a.Z * s); }
  internal double Dot(GeVec b) { return X * b.X + Y * b.Y + Z * b.Z; }
  internal GeVec Cross(GeVec b) { return new GeVec(Y * b.Z - Z * b.Y, Z * b.X - X * b.Z, X * b.Y - Y * b.X); }
  internal double Length { get { return Math.Sqrt(Dot(this)); } }
  internal GeVec Unit { get { return this * (1 / Length); } }
  internal OdGePoint3d Point { get { return new OdGePoint3d { x = X, y = Y, z = Z }; } }
  internal OdGePoint2d Point2d { get { return new OdGePoint2d { x = X, y = Y }; } }

  /// <summary>Any unit vector perpendicular to this one.</summary>
  internal GeVec Perpendicular
  {
    get { return (Math.Abs(X) < 0.5 ? new GeVec(1, 0, 0) : new GeVec(0, 1, 0)).Cross(this).Unit; }
  }
}

/// <summary>A line (OdGeLine3d), segment (OdGeLineSeg3d) or ray (OdGeRay2d/3d): Origin + t Direction, t in [Lower, Upper].</summary>
internal class GeLineState : NativeState
{
  internal GeVec Origin, Direction;
  internal double Lower = double.NegativeInfinity, Upper = double.PositiveInfinity;
  internal GeLineState(string className) : base(className) { }
  internal GeVec At(double t) { return Origin + Direction * t; }
  internal bool Contains(double t, double tolerance) { return t >= Lower - tolerance && t <= Upper + tolerance; }
}

/// <summary>A plane through Origin spanned by U and V; a bounded plane is the parallelogram Origin + s U + r V, s and r in [0, 1].</summary>
internal class GePlaneState : NativeState
{
  internal GeVec Origin, U, V;
  internal GePlaneState(string className) : base(className) { }
  internal bool Bounded { get { return ClassName == "OdGeBoundedPlane"; } }
  internal GeVec Normal { get { return U.Cross(V).Unit; } }

  internal void SetNormal(GeVec normal)
  {
    U = normal.Perpendicular;
    V = normal.Unit.Cross(U);
  }

  /// <summary>The coordinates (s, r) of a point of the plane along U and V.</summary>
  internal void Coordinates(GeVec point, out double s, out double r)
  {
    GeVec w = point - Origin;
    double uu = U.Dot(U), uv = U.Dot(V), vv = V.Dot(V), wu = w.Dot(U), wv = w.Dot(V);
    double det = uu * vv - uv * uv;
    s = (wu * vv - wv * uv) / det;
    r = (wv * uu - wu * uv) / det;
  }

  internal bool Contains(GeVec point, double tolerance)
  {
    if (!Bounded)
      return true;
    double s, r;
    Coordinates(point, out s, out r);
    double ts = tolerance / U.Length, tr = tolerance / V.Length;
    return s >= -ts && s <= 1 + ts && r >= -tr && r <= 1 + tr;
  }
}

/// <summary>An elliptical arc: Center + MajorRadius cos(a) Major + MinorRadius sin(a) Minor, a in [Start, End].</summary>
internal class GeEllipArcState : NativeState
{
  internal GeVec Center, Major, Minor;
  internal double MajorRadius, MinorRadius, Start, End;
  internal GeEllipArcState(string className) : base(className) { }
  internal GeVec Normal { get { return Major.Cross(Minor).Unit; } }
  internal GeVec At(double angle) { return Center + Major * (MajorRadius * Math.Cos(angle)) + Minor * (MinorRadius * Math.Sin(angle)); }

  internal bool ContainsAngle(double angle, double tolerance)
  {
    double a = Start + Module1.NormalizeAngle(angle - Start);
    return a <= End + tolerance || a >= Start + 2 * Math.PI - tolerance;
  }

  /// <summary>The angle at which a point of the arc's plane lies, seen from the centre.</summary>
  internal double AngleOf(GeVec point)
  {
    GeVec w = point - Center;
    return Math.Atan2(w.Dot(Minor) / MinorRadius, w.Dot(Major) / MajorRadius);
  }
}

/// <summary>A cylinder of Radius around the axis through Origin, heights [Low, High] along Axis, angles [Start, End] from RefAxis.</summary>
internal class GeCylinderState : NativeState
{
  internal GeVec Origin, Axis, RefAxis;
  internal double Radius, Low, High, Start, End;
  internal GeCylinderState() : base("OdGeCylinder") { }
}

/// <summary>A 2d NURBS curve (weights all 1): degree, knots and control points.</summary>
internal class GeNurbCurve2dState : NativeState
{
  internal int Degree;
  internal double[] Knots;
  internal GeVec[] Points;
  internal GeNurbCurve2dState() : base("OdGeNurbCurve2d") { }
}

/// <summary>An object made on another curve: an offset curve (its distance) or a point on a curve (its parameter).</summary>
internal class GeCurveRefState : NativeState
{
  internal IntPtr Curve;
  internal double Value;
  internal GeCurveRefState(string className) : base(className) { }
}

internal class GeIntervalState : NativeState
{
  internal double Lower, Upper;
  internal GeIntervalState() : base("OdGeInterval") { }
}

/// <summary>A curve-curve intersector: the two curves, their ranges (null for the whole curve), plane normal and tolerance.</summary>
internal class GeCurveCurveIntState : NativeState
{
  internal IntPtr Curve1, Curve2;
  internal double[] Range1, Range2;
  internal GeVec PlaneNormal;
  internal OdGeTol Tolerance;
  internal GeCurveCurveIntState(string className) : base(className) { }
}

internal class GeCurveBoundaryState : NativeState
{
  internal int NumElements;
  internal IntPtr[] Curve3ds = new IntPtr[0], Curve2ds = new IntPtr[0];
  internal bool Orientation3d, Orientation2d;
  internal GeCurveBoundaryState() : base("OdGeCurveBoundary") { }
}

internal static unsafe partial class Module1
{
  [System.Runtime.CompilerServices.ModuleInitializer]
  internal static void RegisterGeometry()
  {
    AddParents(
      "OdGeCurve3d", "OdGeEntity3d", "OdGeLinearEnt3d", "OdGeCurve3d", "OdGeLine3d", "OdGeLinearEnt3d",
      "OdGeLineSeg3d", "OdGeLinearEnt3d", "OdGeRay3d", "OdGeLinearEnt3d", "OdGeEllipArc3d", "OdGeCurve3d",
      "OdGeOffsetCurve3d", "OdGeCurve3d", "OdGeExternalCurve3d", "OdGeCurve3d", "OdGeSurface", "OdGeEntity3d",
      "OdGePlanarEnt", "OdGeSurface", "OdGePlane", "OdGePlanarEnt", "OdGeBoundedPlane", "OdGePlanarEnt",
      "OdGeCylinder", "OdGeSurface", "OdGeExternalSurface", "OdGeSurface", "OdGeExternalBoundedSurface", "OdGeSurface",
      "OdGePointEnt3d", "OdGeEntity3d", "OdGePosition3d", "OdGePointEnt3d", "OdGeCurveCurveInt3d", "OdGeEntity3d",
      "OdGeCurve2d", "OdGeEntity2d", "OdGeLinearEnt2d", "OdGeCurve2d", "OdGeRay2d", "OdGeLinearEnt2d",
      "OdGeEllipArc2d", "OdGeCurve2d", "OdGeSplineEnt2d", "OdGeCurve2d", "OdGeNurbCurve2d", "OdGeSplineEnt2d",
      "OdGePolyline2d", "OdGeSplineEnt2d", "OdGeOffsetCurve2d", "OdGeCurve2d", "OdGeExternalCurve2d", "OdGeCurve2d",
      "OdGePointEnt2d", "OdGeEntity2d", "OdGePointOnCurve2d", "OdGePointEnt2d", "OdGeCurveCurveInt2d", "OdGeEntity2d");
  }

  // ---- lines ----

  /// <summary>Where this line meets a plane: none when it is parallel to it or misses its bounds.</summary>
  internal static OdGePoint3d[] GeLinearEnt3dIntersectWith(OdGeLinearEnt3d* line, OdGePlanarEnt* plane, OdGeTol* tol)
  {
    var l = State<GeLineState>(line);
    var p = State<GePlaneState>(plane);
    GeVec n = p.Normal;
    double denominator = l.Direction.Dot(n);
    if (Math.Abs(denominator) <= tol->m_equalVector * l.Direction.Length)
      return new OdGePoint3d[0];
    double t = (p.Origin - l.Origin).Dot(n) / denominator;
    GeVec point = l.At(t);
    if (!l.Contains(t, tol->m_equalPoint / l.Direction.Length) || !p.Contains(point, tol->m_equalPoint))
      return new OdGePoint3d[0];
    return new[] { point.Point };
  }

  /// <summary>Where two lines meet: none when they are parallel, pass each other or miss their bounds.</summary>
  internal static OdGePoint3d[] GeLinearEnt3dIntersectWith(OdGeLinearEnt3d* line, OdGeLinearEnt3d* other, OdGeTol* tol)
  {
    var a = State<GeLineState>(line);
    var b = State<GeLineState>(other);
    double s, t;
    if (!GeClosestParameters(a.Origin, a.Direction, b.Origin, b.Direction, tol, out s, out t))
      return new OdGePoint3d[0];
    GeVec pa = a.At(s), pb = b.At(t);
    if ((pa - pb).Length > tol->m_equalPoint || !a.Contains(s, tol->m_equalPoint / a.Direction.Length) || !b.Contains(t, tol->m_equalPoint / b.Direction.Length))
      return new OdGePoint3d[0];
    return new[] { pa.Point };
  }

  /// <summary>The parameters of the closest points of two lines; false when they are parallel.</summary>
  private static bool GeClosestParameters(GeVec p1, GeVec d1, GeVec p2, GeVec d2, OdGeTol* tol, out double s, out double t)
  {
    s = t = 0;
    if (d1.Unit.Cross(d2.Unit).Length <= tol->m_equalVector)
      return false;
    GeVec w = p1 - p2;
    double a = d1.Dot(d1), b = d1.Dot(d2), c = d2.Dot(d2), d = d1.Dot(w), e = d2.Dot(w);
    double det = a * c - b * b;
    s = (b * e - c * d) / det;
    t = (a * e - b * d) / det;
    return true;
  }

  /// <summary>Where two lines meet seen along a direction: the point on this line and the point on the other.</summary>
  internal static OdGePoint3d[] GeLinearEnt3dProjIntersectWith(OdGeLinearEnt3d* line, OdGeLinearEnt3d* other, OdGeVector3d* direction, OdGeTol* tol)
  {
    var a = State<GeLineState>(line);
    var b = State<GeLineState>(other);
    GeVec k = new GeVec(direction).Unit;
    double s, t;
    if (!GeClosestParameters(a.Origin - k * a.Origin.Dot(k), a.Direction - k * a.Direction.Dot(k), b.Origin - k * b.Origin.Dot(k), b.Direction - k * b.Direction.Dot(k), tol, out s, out t))
      return new OdGePoint3d[0];
    if (!a.Contains(s, tol->m_equalPoint / a.Direction.Length) || !b.Contains(t, tol->m_equalPoint / b.Direction.Length))
      return new OdGePoint3d[0];
    return new[] { a.At(s).Point, b.At(t).Point };
  }

  internal static bool GeLinearEnt3dIsParallelTo(OdGeLinearEnt3d* line, OdGeLinearEnt3d* other, OdGeTol* tol)
  {
    return State<GeLineState>(line).Direction.Unit.Cross(State<GeLineState>(other).Direction.Unit).Length <= tol->m_equalVector;
  }

  internal static bool GeLinearEnt3dIsParallelTo(OdGeLinearEnt3d* line, OdGePlanarEnt* plane, OdGeTol* tol)
  {
    return Math.Abs(State<GeLineState>(line).Direction.Unit.Dot(State<GePlaneState>(plane).Normal)) <= tol->m_equalVector;
  }

  internal static bool GeLinearEnt3dIsPerpendicularTo(OdGeLinearEnt3d* line, OdGeLinearEnt3d* other, OdGeTol* tol)
  {
    return Math.Abs(State<GeLineState>(line).Direction.Unit.Dot(State<GeLineState>(other).Direction.Unit)) <= tol->m_equalVector;
  }

  internal static bool GeLinearEnt3dIsPerpendicularTo(OdGeLinearEnt3d* line, OdGePlanarEnt* plane, OdGeTol* tol)
  {
    return State<GeLineState>(line).Direction.Unit.Cross(State<GePlaneState>(plane).Normal).Length <= tol->m_equalVector;
  }

  /// <summary>Whether both lines lie on one infinite line.</summary>
  internal static bool GeLinearEnt3dIsColinearTo(OdGeLinearEnt3d* line, OdGeLinearEnt3d* other, OdGeTol* tol)
  {
    var a = State<GeLineState>(line);
    var b = State<GeLineState>(other);
    return GeLinearEnt3dIsParallelTo(line, other, tol) && (b.Origin - a.Origin).Cross(a.Direction.Unit).Length <= tol->m_equalPoint;
  }

  internal static bool GeLinearEnt3dIsOn(OdGeLinearEnt3d* line, OdGePlanarEnt* plane, OdGeTol* tol)
  {
    var l = State<GeLineState>(line);
    var p = State<GePlaneState>(plane);
    return GeLinearEnt3dIsParallelTo(line, plane, tol) && Math.Abs((l.Origin - p.Origin).Dot(p.Normal)) <= tol->m_equalPoint;
  }

  /// <summary>The part two colinear lines share, as a new line, ray or segment; null when they share none.</summary>
  internal static OdGeLinearEnt3d* GeLinearEnt3dOverlap(OdGeLinearEnt3d* line, OdGeLinearEnt3d* other, OdGeTol* tol)
  {
    if (!GeLinearEnt3dIsColinearTo(line, other, tol))
      return null;
    var a = State<GeLineState>(line);
    var b = State<GeLineState>(other);
    // the other line's bounds as parameters of this line
    double scale = b.Direction.Dot(a.Direction) / a.Direction.Dot(a.Direction);
    double offset = (b.Origin - a.Origin).Dot(a.Direction) / a.Direction.Dot(a.Direction);
    double t1 = offset + scale * b.Lower, t2 = offset + scale * b.Upper;
    double lower = Math.Max(a.Lower, Math.Min(t1, t2)), upper = Math.Min(a.Upper, Math.Max(t1, t2));
    if (double.IsNaN(lower) || double.IsNaN(upper) || lower > upper + tol->m_equalPoint / a.Direction.Length)
      return null;
    if (double.IsInfinity(lower) && double.IsInfinity(upper))
      return (OdGeLinearEnt3d*)GeNewLine("OdGeLine3d", a.Origin, a.Direction, lower, upper);
    if (double.IsInfinity(upper))
      return (OdGeLinearEnt3d*)GeNewLine("OdGeRay3d", a.At(lower), a.Direction, 0, upper);
    if (double.IsInfinity(lower))
      return (OdGeLinearEnt3d*)GeNewLine("OdGeRay3d", a.At(upper), a.Direction * -1, 0, double.PositiveInfinity);
    return (OdGeLinearEnt3d*)GeNewLine("OdGeLineSeg3d", a.At(lower), a.At(upper) - a.At(lower), 0, 1);
  }

  internal static void* GeNewLine(string className, GeVec origin, GeVec direction, double lower, double upper)
  {
    return NewNative(new GeLineState(className) { Origin = origin, Direction = direction, Lower = lower, Upper = upper });
  }

  // ---- planes ----

  /// <summary>The line two planes meet in; null when they are parallel.</summary>
  internal static OdGeLine3d* GePlaneIntersectWith(OdGePlane* plane, OdGePlane* other, OdGeTol* tol)
  {
    GeVec origin, direction;
    if (!GePlanesMeet(State<GePlaneState>(plane), State<GePlaneState>(other), tol, out origin, out direction))
      return null;
    return (OdGeLine3d*)GeNewLine("OdGeLine3d", origin, direction, double.NegativeInfinity, double.PositiveInfinity);
  }

  private static bool GePlanesMeet(GePlaneState a, GePlaneState b, OdGeTol* tol, out GeVec origin, out GeVec direction)
  {
    GeVec n1 = a.Normal, n2 = b.Normal;
    direction = n1.Cross(n2);
    origin = default(GeVec);
    if (direction.Length <= tol->m_equalVector)
      return false;
    double d1 = n1.Dot(a.Origin), d2 = n2.Dot(b.Origin), square = direction.Dot(direction);
    origin = (n2.Cross(direction) * d1 + direction.Cross(n1) * d2) * (1 / square);
    direction = direction.Unit;
    return true;
  }

  /// <summary>The segment a plane and a bounded plane (or two bounded planes) share; null when they do not meet.</summary>
  internal static OdGeLineSeg3d* GePlanarEntIntersectWith(OdGePlanarEnt* plane, OdGePlanarEnt* other, OdGeTol* tol)
  {
    var a = State<GePlaneState>(plane);
    var b = State<GePlaneState>(other);
    GeVec origin, direction;
    if (!GePlanesMeet(a, b, tol, out origin, out direction))
      return null;
    double lower = double.NegativeInfinity, upper = double.PositiveInfinity;
    if (!GeClip(a, origin, direction, ref lower, ref upper, tol) || !GeClip(b, origin, direction, ref lower, ref upper, tol))
      return null;
    if (double.IsInfinity(lower) || double.IsInfinity(upper))
      return null;
    GeVec start = origin + direction * lower;
    return (OdGeLineSeg3d*)GeNewLine("OdGeLineSeg3d", start, direction * (upper - lower), 0, 1);
  }

  /// <summary>Narrows [lower, upper] to the parameters of the line origin + t direction inside the bounds of a plane.</summary>
  private static bool GeClip(GePlaneState plane, GeVec origin, GeVec direction, ref double lower, ref double upper, OdGeTol* tol)
  {
    if (!plane.Bounded)
      return true;
    double s0, r0, s1, r1;
    plane.Coordinates(origin, out s0, out r0);
    plane.Coordinates(origin + direction, out s1, out r1);
    return GeClip(s0, s1 - s0, tol->m_equalPoint / plane.U.Length, ref lower, ref upper)
      && GeClip(r0, r1 - r0, tol->m_equalPoint / plane.V.Length, ref lower, ref upper);
  }

  /// <summary>Narrows [lower, upper] to the t with value + t slope in [0, 1].</summary>
  private static bool GeClip(double value, double slope, double tolerance, ref double lower, ref double upper)
  {
    if (Math.Abs(slope) < 1e-300)
      return value >= -tolerance && value <= 1 + tolerance;
    double t1 = (-tolerance - value) / slope, t2 = (1 + tolerance - value) / slope;
    lower = Math.Max(lower, Math.Min(t1, t2));
    upper = Math.Min(upper, Math.Max(t1, t2));
    return lower <= upper;
  }

  // ---- cylinders ----

  /// <summary>Where a line crosses the cylinder's surface inside its heights and angles, in the line's order.</summary>
  internal static OdGePoint3d[] GeCylinderIntersectWith(OdGeCylinder* cylinder, OdGeLinearEnt3d* line, OdGeTol* tol)
  {
    var c = State<GeCylinderState>(cylinder);
    var l = State<GeLineState>(line);
    GeVec axis = c.Axis.Unit;
    GeVec w = l.Origin - c.Origin;
    GeVec wp = w - axis * w.Dot(axis), dp = l.Direction - axis * l.Direction.Dot(axis);
    var result = new List<OdGePoint3d>();
    foreach (double t in GeQuadraticRoots(dp.Dot(dp), 2 * wp.Dot(dp), wp.Dot(wp) - c.Radius * c.Radius, tol))
    {
      GeVec point = l.At(t), local = point - c.Origin;
      double height = local.Dot(axis);
      GeVec radial = local - axis * height;
      double angle = NormalizeAngle(Math.Atan2(radial.Dot(axis.Cross(c.RefAxis)), radial.Dot(c.RefAxis)) - c.Start);
      if (l.Contains(t, tol->m_equalPoint / l.Direction.Length) && height >= c.Low - tol->m_equalPoint && height <= c.High + tol->m_equalPoint
          && (angle <= c.End - c.Start + tol->m_equalVector || angle >= 2 * Math.PI - tol->m_equalVector))
        result.Add(point.Point);
    }
    return result.ToArray();
  }

  /// <summary>The real roots of a t^2 + b t + c, one for a double root, none when a is zero.</summary>
  private static double[] GeQuadraticRoots(double a, double b, double c, OdGeTol* tol)
  {
    if (a <= tol->m_equalVector * tol->m_equalVector)
      return new double[0];
    double discriminant = b * b - 4 * a * c;
    double scale = Math.Max(b * b, Math.Abs(4 * a * c));
    if (Math.Abs(discriminant) <= tol->m_equalPoint * scale)
      return new[] { -b / (2 * a) };
    if (discriminant < 0)
      return new double[0];
    double root = Math.Sqrt(discriminant);
    return new[] { (-b - root) / (2 * a), (-b + root) / (2 * a) };
  }

  /// <summary>Whether the cylinder goes all the way round.</summary>
  internal static bool GeCylinderIsClosed(OdGeCylinder* cylinder, OdGeTol* tol)
  {
    var c = State<GeCylinderState>(cylinder);
    return c.End - c.Start >= 2 * Math.PI - tol->m_equalVector;
  }

  // ---- elliptical arcs ----

  internal static bool GeEllipArcIsCircular(OdRxObject* arc, OdGeTol* tol)
  {
    var e = State<GeEllipArcState>(arc);
    return Math.Abs(e.MajorRadius - e.MinorRadius) <= tol->m_equalPoint;
  }

  /// <summary>Whether a point lies on the arc's plane inside its full ellipse.</summary>
  internal static bool GeEllipArcIsInside(OdRxObject* arc, OdGePoint3d* point, OdGeTol* tol)
  {
    var e = State<GeEllipArcState>(arc);
    GeVec w = new GeVec(point) - e.Center;
    if (Math.Abs(w.Dot(e.Normal)) > tol->m_equalPoint)
      return false;
    double x = w.Dot(e.Major) / (e.MajorRadius + tol->m_equalPoint), y = w.Dot(e.Minor) / (e.MinorRadius + tol->m_equalPoint);
    return x * x + y * y <= 1;
  }

  /// <summary>The points of the arc on the line origin + t direction of its plane, with t inside [lower, upper].</summary>
  private static List<GeVec> GeEllipArcLinePoints(GeEllipArcState e, GeVec origin, GeVec direction, GeLineState bounds, OdGeTol* tol)
  {
    GeVec w = origin - e.Center;
    double a2 = e.MajorRadius * e.MajorRadius, b2 = e.MinorRadius * e.MinorRadius;
    double px = w.Dot(e.Major), py = w.Dot(e.Minor), dx = direction.Dot(e.Major), dy = direction.Dot(e.Minor);
    var result = new List<GeVec>();
    foreach (double t in GeQuadraticRoots(dx * dx / a2 + dy * dy / b2, 2 * (px * dx / a2 + py * dy / b2), px * px / a2 + py * py / b2 - 1, tol))
    {
      double angle = e.AngleOf(origin + direction * t);
      if (bounds.Contains(t, tol->m_equalPoint / direction.Length) && e.ContainsAngle(angle, tol->m_equalVector))
        result.Add(e.At(angle));
    }
    return result;
  }

  internal static OdGePoint2d[] GeEllipArc2dIntersectWith(OdGeEllipArc2d* arc, OdGeLinearEnt2d* line, OdGeTol* tol)
  {
    var l = State<GeLineState>(line);
    return GeEllipArcLinePoints(State<GeEllipArcState>(arc), l.Origin, l.Direction, l, tol).ConvertAll(p => p.Point2d).ToArray();
  }

  /// <summary>
  /// Where a line meets the arc; with a projection direction, where the line seen along it meets the arc.
  /// </summary>
  internal static OdGePoint3d[] GeEllipArc3dIntersectWith(OdGeEllipArc3d* arc, OdGeLinearEnt3d* line, OdGeVector3d* projection, OdGeTol* tol)
  {
    var e = State<GeEllipArcState>(arc);
    var l = State<GeLineState>(line);
    GeVec n = e.Normal, origin = l.Origin, direction = l.Direction;
    if (projection != null)
    {
      GeVec k = new GeVec(projection);
      if (Math.Abs(k.Unit.Dot(n)) <= tol->m_equalVector)
        return new OdGePoint3d[0];
      origin = origin - k * ((origin - e.Center).Dot(n) / k.Dot(n));
      direction = direction - k * (direction.Dot(n) / k.Dot(n));
    }
    double height = (origin - e.Center).Dot(n), slope = direction.Dot(n);
    if (Math.Abs(slope) <= tol->m_equalVector * direction.Length)
    {
      if (Math.Abs(height) > tol->m_equalPoint)
        return new OdGePoint3d[0];
      return GeEllipArcLinePoints(e, origin, direction, l, tol).ConvertAll(p => p.Point).ToArray();
    }
    double t = -height / slope;
    GeVec point = origin + direction * t;
    double angle = e.AngleOf(point);
    if ((e.At(angle) - point).Length > tol->m_equalPoint || !l.Contains(t, tol->m_equalPoint / direction.Length) || !e.ContainsAngle(angle, tol->m_equalVector))
      return new OdGePoint3d[0];
    return new[] { point.Point };
  }

  /// <summary>The angles at which the arc crosses a plane: f(a) = height + R cos(a - phase) = 0.</summary>
  private static double[] GeEllipArcPlaneAngles(GeEllipArcState e, GePlaneState p, OdGeTol* tol, out double height, out double amplitude, out double phase)
  {
    GeVec n = p.Normal;
    height = (e.Center - p.Origin).Dot(n);
    double cx = e.MajorRadius * e.Major.Dot(n), cy = e.MinorRadius * e.Minor.Dot(n);
    amplitude = Math.Sqrt(cx * cx + cy * cy);
    phase = Math.Atan2(cy, cx);
    if (amplitude <= tol->m_equalPoint || Math.Abs(height) > amplitude + tol->m_equalPoint)
      return new double[0];
    double c = Math.Max(-1, Math.Min(1, -height / amplitude));
    if (Math.Abs(Math.Abs(height) - amplitude) <= tol->m_equalPoint)
      return new[] { phase + Math.Acos(c) };
    return new[] { phase + Math.Acos(c), phase - Math.Acos(c) };
  }

  internal static OdGePoint3d[] GeEllipArc3dIntersectWith(OdGeEllipArc3d* arc, OdGePlanarEnt* plane, OdGeTol* tol)
  {
    var e = State<GeEllipArcState>(arc);
    var p = State<GePlaneState>(plane);
    double height, amplitude, phase;
    var result = new List<OdGePoint3d>();
    foreach (double angle in GeEllipArcPlaneAngles(e, p, tol, out height, out amplitude, out phase))
      if (e.ContainsAngle(angle, tol->m_equalVector) && p.Contains(e.At(angle), tol->m_equalPoint))
        result.Add(e.At(angle).Point);
    return result.ToArray();
  }

  /// <summary>The point of the arc closest to the plane and the point of the plane below it.</summary>
  internal static OdGePoint3d[] GeEllipArc3dClosestPointToPlane(OdGeEllipArc3d* arc, OdGePlanarEnt* plane, OdGeTol* tol)
  {
    var e = State<GeEllipArcState>(arc);
    var p = State<GePlaneState>(plane);
    double height, amplitude, phase;
    var candidates = new List<double>(GeEllipArcPlaneAngles(e, p, tol, out height, out amplitude, out phase));
    candidates.AddRange(new[] { e.Start, e.End, phase, phase + Math.PI });
    GeVec n = p.Normal, best = e.At(e.Start);
    double bestDistance = double.PositiveInfinity;
    foreach (double angle in candidates)
    {
      double distance = Math.Abs((e.At(angle) - p.Origin).Dot(n));
      if (e.ContainsAngle(angle, tol->m_equalVector) && distance < bestDistance)
      {
        best = e.At(angle);
        bestDistance = distance;
      }
    }
    return new[] { best.Point, (best - n * (best - p.Origin).Dot(n)).Point };
  }

  // ---- NURBS ----

  /// <summary>The point of a B-spline at t, by de Boor's algorithm on the knot span [knots[span], knots[span + 1]].</summary>
  private static GeVec GeDeBoor(int degree, double[] knots, GeVec[] points, int span, double t)
  {
    var d = new GeVec[degree + 1];
    for (int j = 0; j <= degree; j++)
      d[j] = points[j + span - degree];
    for (int r = 1; r <= degree; r++)
      for (int j = degree; j >= r; j--)
      {
        double alpha = (t - knots[j + span - degree]) / (knots[j + 1 + span - r] - knots[j + span - degree]);
        d[j] = d[j - 1] * (1 - alpha) + d[j] * alpha;
      }
    return d[degree];
  }

  /// <summary>The first derivative of the curve at a knot, taken from the left or from the right.</summary>
  private static GeVec GeNurbDerivative(GeNurbCurve2dState c, double t, bool fromLeft)
  {
    int p = c.Degree, n = c.Points.Length;
    var q = new GeVec[n - 1];
    for (int i = 0; i < n - 1; i++)
      q[i] = (c.Points[i + 1] - c.Points[i]) * (p / (c.Knots[i + p + 1] - c.Knots[i + 1]));
    var knots = new double[c.Knots.Length - 2];
    Array.Copy(c.Knots, 1, knots, 0, knots.Length);
    int span = p - 1;
    while (span + 1 < n - 1 && (fromLeft ? knots[span + 1] < t : knots[span + 1] <= t))
      span++;
    return GeDeBoor(p - 1, knots, q, span, t);
  }

  /// <summary>
  /// The interior knots where the first derivative (C1) or the tangent direction (G1) jumps. Only knots of
  /// multiplicity at least the degree can break C1.
  /// </summary>
  internal static double[] GeNurbCurve2dDiscontinuities(OdGeNurbCurve2d* curve, bool tangentOnly, OdGeTol* tol)
  {
    var c = State<GeNurbCurve2dState>(curve);
    var result = new List<double>();
    double first = c.Knots[c.Degree], last = c.Knots[c.Knots.Length - 1 - c.Degree];
    for (int i = 0; i < c.Knots.Length; )
    {
      int m = 1;
      while (i + m < c.Knots.Length && c.Knots[i + m] == c.Knots[i])
        m++;
      double t = c.Knots[i];
      if (t > first && t < last && m >= c.Degree)
      {
        GeVec left = GeNurbDerivative(c, t, true), right = GeNurbDerivative(c, t, false);
        bool jumps = tangentOnly
          ? left.Unit.Cross(right.Unit).Length > tol->m_equalVector || left.Dot(right) < 0
          : (left - right).Length > tol->m_equalVector * Math.Max(1, left.Length);
        if (jumps)
          result.Add(t);
      }
      i += m;
    }
    return result.ToArray();
  }

  /// <summary>
  /// Makes the curve the cubic through the fit points, by chord length, with the given end tangents (a zero
  /// tangent takes the chord's) and at each inner point the tangent of its neighbours' chord: C1 throughout.
  /// </summary>
  internal static void GeNurbCurve2dSetFitData(OdGeNurbCurve2d* curve, OdGePoint2d[] fitPoints, OdGeVector2d* startTangent, OdGeVector2d* endTangent, OdGeTol* tol)
  {
    int n = fitPoints.Length - 1;
    if (n < 1)
      throw new ArgumentException("At least two fit points are needed.");
    var p = new GeVec[n + 1];
    var t = new double[n + 1];
    for (int i = 0; i <= n; i++)
    {
      p[i] = new GeVec(fitPoints[i].x, fitPoints[i].y, 0);
      t[i] = i == 0 ? 0 : t[i - 1] + Math.Max((p[i] - p[i - 1]).Length, tol->m_equalPoint);
    }
    var tangents = new GeVec[n + 1];
    for (int i = 1; i < n; i++)
      tangents[i] = (p[i + 1] - p[i - 1]) * (1 / (t[i + 1] - t[i - 1]));
    GeVec start = new GeVec(startTangent->x, startTangent->y, 0), end = new GeVec(endTangent->x, endTangent->y, 0);
    tangents[0] = start.Length > tol->m_equalVector ? start : (p[1] - p[0]) * (1 / t[1]);
    tangents[n] = end.Length > tol->m_equalVector ? end : (p[n] - p[n - 1]) * (1 / (t[n] - t[n - 1]));
    var points = new List<GeVec> { p[0] };
    var knots = new List<double> { t[0], t[0], t[0], t[0] };
    for (int i = 0; i < n; i++)
    {
      double h = t[i + 1] - t[i];
      points.AddRange(new[] { p[i] + tangents[i] * (h / 3), p[i + 1] - tangents[i + 1] * (h / 3), p[i + 1] });
      // Two fit points give the knots 0,0,0,0,L,L,L,L and four control points, a single Bézier
      // piece. Each inner fit point adds its knot three times, so the curve is only C1 there. The
      // native SDK's fit data instead interpolates a C2 cubic with single inner knots.
      knots.AddRange(i + 1 < n ? new[] { t[i + 1], t[i + 1], t[i + 1] } : new[] { t[n], t[n], t[n], t[n] });
    }
    var c = State<GeNurbCurve2dState>(curve);
    c.Degree = 3;
    c.Knots = knots.ToArray();
    c.Points = points.ToArray();
  }

  // ---- intersectors, boundaries, curve arrays ----

  internal static void GeCurveCurveIntSet(OdRxObject* intersector, IntPtr curve1, IntPtr curve2, OdGeInterval* range1, OdGeInterval* range2, OdGeVector3d* planeNormal, OdGeTol* tol)
  {
    var s = State<GeCurveCurveIntState>(intersector);
    s.Curve1 = curve1;
    s.Curve2 = curve2;
    s.Range1 = range1 == null ? null : new[] { State<GeIntervalState>(range1).Lower, State<GeIntervalState>(range1).Upper };
    s.Range2 = range2 == null ? null : new[] { State<GeIntervalState>(range2).Lower, State<GeIntervalState>(range2).Upper };
    s.PlaneNormal = planeNormal == null ? new GeVec(0, 0, 1) : new GeVec(planeNormal);
    s.Tolerance = *tol;
  }

  internal static void GeCurveBoundarySet(OdGeCurveBoundary* boundary, int numElements, IntPtr[] curve3ds, IntPtr[] curve2ds, bool orientation3d, bool orientation2d)
  {
    var s = State<GeCurveBoundaryState>(boundary);
    s.NumElements = numElements;
    s.Curve3ds = curve3ds;
    s.Curve2ds = curve2ds;
    s.Orientation3d = orientation3d;
    s.Orientation2d = orientation2d;
  }

  internal static OdGeCurveBoundary* GeCurveBoundaryCopy(OdGeCurveBoundary* boundary)
  {
    var s = State<GeCurveBoundaryState>(boundary);
    return (OdGeCurveBoundary*)NewNative(new GeCurveBoundaryState
    {
      NumElements = s.NumElements, Curve3ds = (IntPtr[])s.Curve3ds.Clone(), Curve2ds = (IntPtr[])s.Curve2ds.Clone(),
      Orientation3d = s.Orientation3d, Orientation2d = s.Orientation2d,
    });
  }

  internal static IntPtr* CurvePtrArrayGetAt(this ref OdGeCurve2dPtrArray array, uint index)
  {
    if (index >= (uint)array.length)
      throw new ArgumentOutOfRangeException(nameof(index));
    return array.data + index;
  }

  internal static void CurvePtrArrayInsertAt(OdGeCurve2dPtrArray* array, int index, IntPtr curve)
  {
    if (index < 0 || index > array->length)
      throw new ArgumentOutOfRangeException(nameof(index));
    array->data = (IntPtr*)NativeMemory.Realloc(array->data, (nuint)((array->length + 1) * sizeof(IntPtr)));
    for (int i = array->length; i > index; i--)
      array->data[i] = array->data[i - 1];
    array->data[index] = curve;
    array->length++;
  }

  internal static int CurvePtrArrayIndexOf(OdGeCurve2dPtrArray* array, IntPtr curve)
  {
    for (int i = 0; i < array->length; i++)
      if (array->data[i] == curve)
        return i;
    return -1;
  }

  internal static void CurvePtrArrayRemoveAt(OdGeCurve2dPtrArray* array, int index)
  {
    if (index < 0 || index >= array->length)
      throw new ArgumentOutOfRangeException(nameof(index));
    for (int i = index; i + 1 < array->length; i++)
      array->data[i] = array->data[i + 1];
    array->length--;
  }

  // ---- colours ----

  internal static void CmEntityColor_SetColorMethod(uint* color, OdCmEntityColor.ColorMethod colorMethod)
  {
    *color = (*color & 0x00FFFFFF) | ((uint)colorMethod << 24);
  }

  internal static OdCmColor* CmColorCopy(OdCmColor* source)
  {
    OdCmColor* color = CmColorNew(source->m_color.m_RGBM);
    OdStringSet(&color->m_colorName, OdStringGet(&source->m_colorName));
    OdStringSet(&color->m_bookName, OdStringGet(&source->m_bookName));
    return color;
  }

  internal static void CmColorDelete(OdCmColor* color)
  {
    OdStringSet(&color->m_colorName, null);
    OdStringSet(&color->m_bookName, null);
    NativeMemory.Free(color);
  }
}
