// Stand-in for the native CAD SDK: a lightweight polyline (OdDbPolyline) as the OdGi polyline view of it
// (OdGiPolylineImplForDbPolyline) reads it: vertices with bulges and widths in its plane, normal, elevation,
// thickness, closed flag; its segments are handed out as Ge line segments and circular arcs.
using System;
using System.Collections.Generic;

internal struct OdDbPolyline { internal IntPtr m_state; }
internal struct OdGeCircArc2d { internal IntPtr m_state; }
internal struct OdGeCircArc3d { internal IntPtr m_state; }

internal partial struct OdGiPolyline
{
  internal IntPtr m_state;

  internal enum SegType { }
}

internal unsafe struct OdGiPolylineImplForDbPolyline
{
  internal IntPtr m_state;
  internal OdDbPolyline* polyline;
}

/// <summary>A polyline vertex: its point in the polyline's plane, the bulge of the segment it starts, its widths.</summary>
internal struct PolylineVertex
{
  internal double X, Y, Bulge, StartWidth, EndWidth;
}

internal sealed class PolylineState : NativeState
{
  internal readonly List<PolylineVertex> Vertices = new List<PolylineVertex>();
  internal GeVec Normal = new GeVec(0, 0, 1);
  internal double Elevation, Thickness;
  internal bool Closed;
  internal PolylineState() : base("AcDbPolyline") { }
}

internal static unsafe partial class Module1
{
  // The segment kinds of OdDbPolyline::segType.
  const int kLine = 0, kArc = 1, kCoincident = 2, kPoint = 3, kEmpty = 4;
  // OdDb::Planarity.
  const int kNonPlanar = 0, kPlanar = 1, kLinear = 2;

  static PolylineState Polyline(OdDbPolyline* polyline) { return State<PolylineState>(polyline); }

  internal static uint GetNumVertices(OdDbPolyline* polyline) { return (uint)Polyline(polyline).Vertices.Count; }
  internal static void GetNormal(OdDbPolyline* polyline, OdGeVector3d* normal) { GeVec n = Polyline(polyline).Normal; *normal = new OdGeVector3d { x = n.X, y = n.Y, z = n.Z }; }
  internal static double GetElevation(OdDbPolyline* polyline) { return Polyline(polyline).Elevation; }
  internal static double GetThickness(OdDbPolyline* polyline) { return Polyline(polyline).Thickness; }
  internal static bool IsClosed(OdDbPolyline* polyline) { return Polyline(polyline).Closed; }
  internal static bool IsPlanar(OdDbPolyline* polyline) { return true; }

  // Linear when every vertex lies on one line and no segment is an arc, else planar.
  internal static int GetPlanarity(OdDbPolyline* polyline)
  {
    var p = Polyline(polyline);
    if (p.Vertices.Count == 0)
      return kNonPlanar;
    GeVec first = Local(p.Vertices[0]), direction = new GeVec(0, 0, 0);
    foreach (PolylineVertex v in p.Vertices)
    {
      if (v.Bulge != 0)
        return kPlanar;
      GeVec d = Local(v) - first;
      if (direction.Length == 0)
        direction = d;
      else if (direction.Cross(d).Length > 1e-10)
        return kPlanar;
    }
    return kLinear;
  }

  internal static int GetSegTypeAt(OdDbPolyline* polyline, uint index)
  {
    var p = Polyline(polyline);
    int count = p.Vertices.Count;
    if (index >= count || (!p.Closed && index == count - 1))
      return count == 1 ? kPoint : kEmpty;
    PolylineVertex a = p.Vertices[(int)index], b = p.Vertices[(int)((index + 1) % count)];
    if (a.X == b.X && a.Y == b.Y)
      return kCoincident;
    return a.Bulge == 0 ? kLine : kArc;
  }

  internal static void GetLineSegAt(OdDbPolyline* polyline, uint index, OdGeLineSeg2d* line) { SetLineSeg(polyline, index, line, false); }
  internal static void GetLineSegAt(OdDbPolyline* polyline, uint index, OdGeLineSeg3d* line) { SetLineSeg(polyline, index, line, true); }
  internal static void GetArcSegAt(OdDbPolyline* polyline, uint index, OdGeCircArc2d* arc) { SetArcSeg(polyline, index, arc, false); }
  internal static void GetArcSegAt(OdDbPolyline* polyline, uint index, OdGeCircArc3d* arc) { SetArcSeg(polyline, index, arc, true); }

  internal static void GetPointAt(OdDbPolyline* polyline, uint index, OdGePoint2d* point)
  {
    PolylineVertex v = Polyline(polyline).Vertices[(int)index];
    *point = new OdGePoint2d { x = v.X, y = v.Y };
  }

  internal static double GetBulgeAt(OdDbPolyline* polyline, uint index) { return Polyline(polyline).Vertices[(int)index].Bulge; }

  internal static void GetWidthsAt(OdDbPolyline* polyline, uint index, double* startWidth, double* endWidth)
  {
    PolylineVertex v = Polyline(polyline).Vertices[(int)index];
    *startWidth = v.StartWidth;
    *endWidth = v.EndWidth;
  }

  static GeVec Local(PolylineVertex v) { return new GeVec(v.X, v.Y, 0); }

  // The ends of segment index in the polyline's plane, or in world coordinates (with the plane's axes).
  static void SegmentEnds(PolylineState p, uint index, bool world, out GeVec start, out GeVec end, out GeVec xAxis, out GeVec yAxis)
  {
    int count = p.Vertices.Count;
    if (index >= count || (!p.Closed && index == count - 1))
      throw new ArgumentOutOfRangeException(nameof(index));
    PolylineVertex a = p.Vertices[(int)index], b = p.Vertices[(int)((index + 1) % count)];
    xAxis = new GeVec(1, 0, 0);
    yAxis = new GeVec(0, 1, 0);
    GeVec origin = new GeVec(0, 0, 0);
    if (world)
    {
      // The arbitrary axis algorithm: the plane's x axis from its normal.
      GeVec n = p.Normal.Unit;
      xAxis = (Math.Abs(n.X) < 1.0 / 64 && Math.Abs(n.Y) < 1.0 / 64 ? new GeVec(0, 1, 0) : new GeVec(0, 0, 1)).Cross(n).Unit;
      yAxis = n.Cross(xAxis).Unit;
      origin = n * p.Elevation;
    }
    start = origin + xAxis * a.X + yAxis * a.Y;
    end = origin + xAxis * b.X + yAxis * b.Y;
  }

  static void SetLineSeg(OdDbPolyline* polyline, uint index, void* line, bool world)
  {
    GeVec start, end, xAxis, yAxis;
    SegmentEnds(Polyline(polyline), index, world, out start, out end, out xAxis, out yAxis);
    var state = new GeLineState(world ? "OdGeLineSeg3d" : "OdGeLineSeg2d") { Origin = start, Direction = end - start, Lower = 0, Upper = 1 };
    Replace(line, state);
  }

  // A bulge b = tan(sweep / 4): the centre lies off the chord's middle by (chord / 2)(1 - b^2)/(2b), to the left
  // for a counter-clockwise arc (b > 0); a clockwise arc is kept with its minor axis turned the other way.
  static void SetArcSeg(OdDbPolyline* polyline, uint index, void* arc, bool world)
  {
    var p = Polyline(polyline);
    double bulge = p.Vertices[(int)index].Bulge;
    GeVec start, end, xAxis, yAxis;
    SegmentEnds(p, index, world, out start, out end, out xAxis, out yAxis);
    GeVec chord = end - start, left = xAxis.Cross(yAxis).Cross(chord);
    double length = chord.Length, sweep = 4 * Math.Atan(Math.Abs(bulge));
    GeVec center = (start + end) * 0.5 + left * ((1 - bulge * bulge) / (4 * bulge));
    double radius = length / (2 * Math.Sin(sweep / 2));
    GeVec minor = bulge > 0 ? yAxis : yAxis * -1;
    var state = new GeEllipArcState(world ? "OdGeCircArc3d" : "OdGeCircArc2d") { Center = center, Major = xAxis, Minor = minor, MajorRadius = radius, MinorRadius = radius };
    state.Start = state.AngleOf(start);
    state.End = state.Start + sweep;
    Replace(arc, state);
  }

  // Gives the native Ge object the computed state in place of the one it had.
  static void Replace(void* geObject, NativeState state)
  {
    System.Runtime.InteropServices.GCHandle.FromIntPtr(*(IntPtr*)geObject).Free();
    Construct(geObject, state);
  }
}
