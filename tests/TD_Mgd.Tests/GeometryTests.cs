/*
 * Exercises the managed geometry and colour wrappers against native objects that NativeHost
 * builds. Each test opens a Services scope, wraps fresh native geometry through a static Create
 * call or by reflection, and checks intersections, predicates, containers and colour behaviour.
 * Point results are compared as unordered sets within a tight tolerance by the AssertPoints
 * helpers, so tests fix which points come back but not their order. Wrapper identity is checked by
 * comparing UnmanagedObject pointers rather than managed references.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using StandIn;
using Teigha.Colors;
using Teigha.Geometry;
using Teigha.Runtime;
using Xunit;

namespace TD_Mgd.Tests
{
  /// <summary>
  /// xUnit does not run tests in the same named collection in parallel, so these tests share the
  /// "runtime" collection with any other class that names it.
  /// </summary>
  [Collection("runtime")]
  public class GeometryTests
  {
    /// <summary>
    /// Tolerance of 1e-9 for both arguments, used by every AssertPoints comparison and by the
    /// direct IsEqualTo checks on ordered results.
    /// </summary>
    static readonly Tolerance Fine = new Tolerance(1e-9, 1e-9);
    static readonly Point3d Origin = new Point3d(0, 0, 0);
    static readonly Vector3d XAxis = new Vector3d(1, 0, 0), YAxis = new Vector3d(0, 1, 0), ZAxis = new Vector3d(0, 0, 1);

    /// <summary>
    /// Each helper asks NativeHost for a new native object and wraps it through the type's static
    /// Create, always passing false as the second argument.
    /// </summary>
    static Plane NewPlane(Point3d origin, Vector3d normal) => Plane.Create(NativeHost.NewPlane(origin, normal), false);
    static LinearEntity3d Line(Point3d a, Point3d b) => Line3d.Create(NativeHost.NewLine3d(a, b), false);
    static LinearEntity3d Segment(Point3d a, Point3d b) => LineSegment3d.Create(NativeHost.NewLineSegment3d(a, b), false);
    static Point3d P(double x, double y, double z) => new Point3d(x, y, z);

    // Wraps a native object in a wrapper whose constructor only the native side calls.
    static T Wrap<T>(IntPtr native) => (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { native, false }, null);

    /// <summary>
    /// Passes when the counts match and each expected point has some actual point within Fine, in
    /// any order; with no expected points it asserts the result is empty.
    /// </summary>
    static void AssertPoints(Point3d[] actual, params Point3d[] expected)
    {
      Assert.Equal(expected.Length, actual.Length);
      foreach (Point3d e in expected)
        Assert.True(actual.Any(a => a.IsEqualTo(e, Fine)), e + " not in " + string.Join(" ", actual));
    }

    /// <summary>
    /// Same unordered check as the 3d overload, for 2d points.
    /// </summary>
    static void AssertPoints(Point2d[] actual, params Point2d[] expected)
    {
      Assert.Equal(expected.Length, actual.Length);
      foreach (Point2d e in expected)
        Assert.True(actual.Any(a => a.IsEqualTo(e, Fine)), e + " not in " + string.Join(" ", actual));
    }

    // ---- lines and planes ----

    [Fact]
    public void TwoPlanesMeetInTheirCommonLine()
    {
      using (new Services())
      {
        Plane floor = NewPlane(Origin, ZAxis);
        // The floor is z = 0 and the other plane is x = 1, so they meet in the line x = 1, z = 0;
        // the test checks colinearity against a line along Y through (1, 0, 0).
        Line3d line = floor.IntersectWith(NewPlane(P(1, 0, 0), XAxis));
        Assert.True(line.IsColinearTo(Line(P(1, 0, 0), P(1, 5, 0))));
        Assert.True(line.IsOn(floor));
        // The planes z = 0 and z = 3 are parallel, so the result is null rather than a line.
        Assert.Null(floor.IntersectWith(NewPlane(P(0, 0, 3), ZAxis)));
      }
    }

    [Fact]
    public void PlaneSetTakesTheCoefficientsOfItsEquation()
    {
      using (new Services())
      {
        Plane plane = NewPlane(Origin, XAxis);
        // The coefficients 0, 0, 2, -4 give 2z - 4 = 0, so the plane becomes z = 2; the diagonal
        // line through the origin then meets it at (2, 2, 2).
        plane.Set(0, 0, 2, -4);
        AssertPoints(Line(Origin, P(1, 1, 1)).IntersectWith(plane), P(2, 2, 2));
      }
    }

    [Fact]
    public void LineMeetsAPlaneUnlessParallelOrTooShort()
    {
      using (new Services())
      {
        Plane plane = NewPlane(P(0, 0, 2), ZAxis);
        // The infinite line along Z through (1, 1) reaches z = 2 at (1, 1, 2); the segment with
        // the same ends stops at z = 1, so it yields no point.
        AssertPoints(Line(P(1, 1, 0), P(1, 1, 1)).IntersectWith(plane), P(1, 1, 2));
        AssertPoints(Segment(P(1, 1, 0), P(1, 1, 1)).IntersectWith(plane));
        // The line along X lies in z = 0, parallel to the plane z = 2, so it yields no point.
        AssertPoints(Line(Origin, P(1, 0, 0)).IntersectWith(plane));
        Assert.True(Line(Origin, P(1, 0, 0)).IsParallelTo(plane));
        Assert.True(Line(Origin, P(0, 0, 1)).IsPerpendicularTo(plane));
        Assert.False(Line(Origin, P(1, 0, 1)).IsPerpendicularTo(plane));
        Assert.False(Line(Origin, P(1, 0, 0)).IsOn(NewPlane(P(0, 0, 2), ZAxis)));
      }
    }

    [Fact]
    public void LinesMeetOnlyWhereTheyCrossWithinTolerance()
    {
      using (new Services())
      {
        LinearEntity3d xLine = Line(Origin, P(1, 0, 0));
        AssertPoints(xLine.IntersectWith(Line(P(2, -1, 0), P(2, 1, 0))), P(2, 0, 0));
        // A line parallel to X at y = 1 never meets the X axis.
        AssertPoints(xLine.IntersectWith(Line(P(0, 1, 0), P(1, 1, 0))));
        // This crossing line is raised by 0.001 in z, so it misses at the default tolerance but is
        // accepted once the tolerance is 0.01.
        AssertPoints(xLine.IntersectWith(Line(P(2, -1, 0.001), P(2, 1, 0.001))));
        AssertPoints(xLine.IntersectWith(Line(P(2, -1, 0.001), P(2, 1, 0.001)), new Tolerance(0.01, 0.01)), P(2, 0, 0));
        // The segment ends at x = 1, short of the crossing at x = 2, whereas the unbounded line in
        // the first case reaches it.
        AssertPoints(Segment(Origin, P(1, 0, 0)).IntersectWith(Line(P(2, -1, 0), P(2, 1, 0))));
        Assert.True(xLine.IsParallelTo(Segment(P(0, 3, 3), P(-2, 3, 3))));
        Assert.True(xLine.IsPerpendicularTo(Line(P(2, -1, 0), P(2, 1, 5))));
        Assert.False(xLine.IsColinearTo(Line(P(0, 1, 0), P(1, 1, 0))));
      }
    }

    [Fact]
    public void ProjectedIntersectionGivesThePointOnEachLine()
    {
      using (new Services())
      {
        // The two lines are skew: low runs along X at z = 0 and high runs along Y through x = 2 at
        // z = 5, so they have no 3d intersection.
        LinearEntity3d low = Line(Origin, P(1, 0, 0)), high = Line(P(2, -1, 5), P(2, 1, 5));
        AssertPoints(low.IntersectWith(high));
        // Projecting along Z makes them cross; the result holds the point on low first, (2, 0, 0),
        // then the point on high, (2, 0, 5).
        Point3d[] points = low.ProjectedIntersectWith(high, ZAxis);
        Assert.True(points[0].IsEqualTo(P(2, 0, 0), Fine) && points[1].IsEqualTo(P(2, 0, 5), Fine));
        // Both lines run along X, so they stay parallel after projection and give no points.
        AssertPoints(low.ProjectedIntersectWith(Line(P(0, 1, 5), P(1, 1, 5)), ZAxis));
      }
    }

    [Fact]
    public void OverlapIsTheSharedPartOfColinearLines()
    {
      using (new Services())
      {
        // The segment 0..2 on X and the reversed segment 3..1 share 1..2, so probing with the
        // planes x = 1.5, 0.5 and 2.5 finds only the first.
        LinearEntity3d shared = Segment(Origin, P(2, 0, 0)).Overlap(Segment(P(3, 0, 0), P(1, 0, 0)));
        Assert.IsType<LineSegment3d>(shared);
        AssertPoints(shared.IntersectWith(NewPlane(P(1.5, 0, 0), XAxis)), P(1.5, 0, 0));
        AssertPoints(shared.IntersectWith(NewPlane(P(0.5, 0, 0), XAxis)));
        AssertPoints(shared.IntersectWith(NewPlane(P(2.5, 0, 0), XAxis)));
        // An unbounded line overlapped with a ray starting at x = 4 keeps the ray's shape, so the
        // result is wrapped as Ray3d.
        Assert.IsType<Ray3d>(Line(Origin, P(1, 0, 0)).Overlap(Ray3d.Create(NativeHost.NewRay3d(P(4, 0, 0), P(5, 0, 0)), false)));
        // Colinear but disjoint segments, and parallel segments that are not colinear, both give
        // null.
        Assert.Null(Segment(Origin, P(1, 0, 0)).Overlap(Segment(P(2, 0, 0), P(3, 0, 0))));
        Assert.Null(Segment(Origin, P(1, 0, 0)).Overlap(Segment(P(0, 1, 0), P(1, 1, 0))));
      }
    }

    [Fact]
    public void PlaneCutsABoundedPlaneInASegment()
    {
      using (new Services())
      {
        BoundedPlane square = BoundedPlane.Create(NativeHost.NewBoundedPlane(Origin, P(2, 0, 0), P(0, 2, 0)), false);
        // The plane x = 1 cuts the square in a segment that contains (1, 1, 0) but does not reach
        // y = 3; a plane at x = 5 misses the square and gives null.
        LineSegment3d cut = NewPlane(P(1, 0, 0), XAxis).IntersectWith(square);
        AssertPoints(cut.IntersectWith(NewPlane(P(0, 1, 0), YAxis)), P(1, 1, 0));
        AssertPoints(cut.IntersectWith(NewPlane(P(0, 3, 0), YAxis)));
        Assert.Null(NewPlane(P(5, 0, 0), XAxis).IntersectWith(square));
        // The call is made from both sides, plane on bounded plane and bounded plane on plane, and
        // both give the same segment.
        AssertPoints(square.IntersectWith(NewPlane(P(1, 0, 0), XAxis)).IntersectWith(NewPlane(P(0, 1, 0), YAxis)), P(1, 1, 0));
        Assert.Null(square.IntersectWith(NewPlane(P(5, 0, 0), XAxis)));
      }
    }

    [Fact]
    public void TwoBoundedPlanesMeetWhereBothReach()
    {
      using (new Services())
      {
        BoundedPlane square = BoundedPlane.Create(NativeHost.NewBoundedPlane(Origin, P(2, 0, 0), P(0, 2, 0)), false);
        // The wall lies in the plane x = 1, starting at y = 1 and spanning z from -1 to 1, so it
        // crosses the square only where both reach.
        BoundedPlane wall = BoundedPlane.Create(NativeHost.NewBoundedPlane(P(1, 1, -1), P(1, 5, -1), P(1, 1, 1)), false);
        LineSegment3d cut = square.IntersectWith(wall);
        // The cut contains y = 1.5 but not y = 0.5, which lies on the square but before the wall
        // begins.
        AssertPoints(cut.IntersectWith(NewPlane(P(0, 1.5, 0), YAxis)), P(1, 1.5, 0));
        AssertPoints(cut.IntersectWith(NewPlane(P(0, 0.5, 0), YAxis)));
        // A wall starting at y = 3 does not overlap the square's extent, so the result is null.
        Assert.Null(square.IntersectWith(BoundedPlane.Create(NativeHost.NewBoundedPlane(P(1, 3, -1), P(1, 5, -1), P(1, 3, 1)), false)));
      }
    }

    // ---- elliptical arcs and cylinders ----

    [Fact]
    public void CircularArc2dMeetsARayOnItsOwnHalf()
    {
      using (new Services())
      {
        // This is a unit circle swept from 0 to PI, the upper half above the X axis.
        EllipticalArc2d upper = EllipticalArc2d.Create(NativeHost.NewEllipticalArc2d(new Point2d(0, 0), new Vector2d(1, 0), 1, 1, 0, Math.PI), false);
        Assert.True(upper.IsCircular());
        // (0.5, -0.5) is below the arc yet still inside the unit disc, since 0.25 + 0.25 < 1.
        Assert.True(upper.IsInside(new Point2d(0.5, -0.5)));
        Assert.False(upper.IsInside(new Point2d(1, 1)));
        Ray2d above = Ray2d.Create(NativeHost.NewRay2d(new Point2d(-2, 0.6), new Point2d(0, 0.6)), false);
        // At y = 0.6 the circle has x = ±0.8, because 0.64 + 0.36 = 1, and both points lie on the
        // upper half.
        AssertPoints(upper.IntersectWith(above), new Point2d(-0.8, 0.6), new Point2d(0.8, 0.6));
        // At y = -0.6 the crossings fall on the missing lower half, so there are none.
        AssertPoints(upper.IntersectWith(Ray2d.Create(NativeHost.NewRay2d(new Point2d(-2, -0.6), new Point2d(0, -0.6)), false)));
        // A ray starting at (0, 0.6) heading +X only reaches the right crossing.
        AssertPoints(upper.IntersectWith(Ray2d.Create(NativeHost.NewRay2d(new Point2d(0, 0.6), new Point2d(2, 0.6)), false)), new Point2d(0.8, 0.6));
      }
    }

    [Fact]
    public void EllipticalArc3dMeetsPlanesAndLines()
    {
      using (new Services())
      {
        // The ellipse is full, with semi-axis 2 along X and 1 along Y in the z = 0 plane.
        EllipticalArc3d ellipse = EllipticalArc3d.Create(NativeHost.NewEllipticalArc3d(Origin, XAxis, YAxis, 2, 1, 0, 2 * Math.PI), false);
        Assert.False(ellipse.IsCircular());
        Assert.True(ellipse.IsInside(P(1.5, 0, 0)));
        Assert.False(ellipse.IsInside(P(1, 0, 1)));
        // The plane x = 0 cuts the ellipse at the ends of its minor axis, (0, ±1, 0); the plane x
        // = 3 lies beyond its reach of 2.
        AssertPoints(ellipse.IntersectWith(NewPlane(Origin, XAxis)), P(0, 1, 0), P(0, -1, 0));
        AssertPoints(ellipse.IntersectWith(NewPlane(P(3, 0, 0), XAxis)));
        // The vertical line at x = 2 touches the ellipse only at (2, 0, 0); the one at x = 1
        // pierces the plane inside the ellipse, because 1/4 < 1, so it gives no point.
        AssertPoints(ellipse.IntersectWith(Line(P(2, 0, -1), P(2, 0, 1))), P(2, 0, 0));
        AssertPoints(ellipse.IntersectWith(Line(P(1, 0, -1), P(1, 0, 1))));
        AssertPoints(ellipse.IntersectWith(Line(Origin, P(1, 0, 0))), P(2, 0, 0), P(-2, 0, 0));
        // The line at z = 5 projects along Z onto the X axis and hits ±2; projected along X, which
        // is its own direction, it gives nothing.
        AssertPoints(ellipse.ProjectedIntersectWith(Line(P(0, 0, 5), P(1, 0, 5)), ZAxis), P(2, 0, 0), P(-2, 0, 0));
        AssertPoints(ellipse.ProjectedIntersectWith(Line(P(0, 0, 5), P(1, 0, 5)), XAxis));
        // The result pairs the ellipse point nearest the plane x = 5, (2, 0, 0), with its foot on
        // the plane, (5, 0, 0), in that order.
        Point3d[] closest = ellipse.ClosestPointToPlane(NewPlane(P(5, 0, 0), XAxis));
        Assert.True(closest[0].IsEqualTo(P(2, 0, 0), Fine) && closest[1].IsEqualTo(P(5, 0, 0), Fine));
      }
    }

    [Fact]
    public void LineCrossesACylinderInsideItsHeight()
    {
      using (new Services())
      {
        // The cylinder has radius 1 about the Z axis with reference direction X; the sweep is 2 *
        // PI, and a line at z = 5 misses it.
        Cylinder cylinder = Cylinder.Create(NativeHost.NewCylinder(1, Origin, ZAxis, XAxis, 4, 2 * Math.PI), false);
        Assert.True(cylinder.IsClosed());
        AssertPoints(cylinder.IntersectWith(Line(P(-5, 0, 2), P(5, 0, 2))), P(-1, 0, 2), P(1, 0, 2));
        // The line at y = 1 is tangent, so it gives the single point (0, 1, 2).
        AssertPoints(cylinder.IntersectWith(Line(P(-5, 1, 2), P(5, 1, 2))), P(0, 1, 2));
        AssertPoints(cylinder.IntersectWith(Line(P(-5, 0, 5), P(5, 0, 5))));
        // A line parallel to the axis inside the radius never meets the surface.
        AssertPoints(cylinder.IntersectWith(Line(P(0.5, 0, 0), P(0.5, 0, 1))));
        // A sweep of PI from the X reference keeps only the y ≥ 0 half, so a line at y = 0.5
        // crosses at x = ±sqrt(0.75) and one at y = -0.5 crosses nothing.
        Cylinder half = Cylinder.Create(NativeHost.NewCylinder(1, Origin, ZAxis, XAxis, 4, Math.PI), false);
        Assert.False(half.IsClosed());
        AssertPoints(half.IntersectWith(Line(P(-5, 0.5, 2), P(5, 0.5, 2))), P(-Math.Sqrt(0.75), 0.5, 2), P(Math.Sqrt(0.75), 0.5, 2));
        AssertPoints(half.IntersectWith(Line(P(-5, -0.5, 2), P(5, -0.5, 2))));
      }
    }

    // ---- 2d NURBS ----

    static NurbCurve2d Polyline(params Point2d[] points) => NurbCurve2d.Create(NativeHost.NewNurbCurve2d(1, new double[] { 0, 0, 1, 2, 2 }, points), false);

    [Fact]
    public void NurbCurveFindsKinksAsC1AndOnlyTurnsAsG1Discontinuities()
    {
      using (new Services())
      {
        NurbCurve2d corner = Polyline(new Point2d(0, 0), new Point2d(1, 0), new Point2d(1, 1));
        // At the corner both the tangent's direction and its size change at parameter 1, so it is
        // both a C1 and a G1 break.
        Assert.Equal(new[] { 1.0 }, corner.GetParametersOfC1Discontinuity().ToArray());
        Assert.Equal(new[] { 1.0 }, corner.GetParametersOfG1Discontinuity().ToArray());
        // Spans of length 1 and 2 over unit parameter ranges give derivatives of size 1 and 2 in
        // the same direction: a C1 break at 1 but no G1 break.
        NurbCurve2d straight = Polyline(new Point2d(0, 0), new Point2d(1, 0), new Point2d(3, 0));
        Assert.Equal(new[] { 1.0 }, straight.GetParametersOfC1Discontinuity().ToArray());
        Assert.Empty(straight.GetParametersOfG1Discontinuity().ToArray());
        // A cubic with a single interior knot of multiplicity 1 stays C2 there, so no C1 break is
        // reported.
        NurbCurve2d cubic = NurbCurve2d.Create(NativeHost.NewNurbCurve2d(3, new double[] { 0, 0, 0, 0, 1, 2, 2, 2, 2 },
          new[] { new Point2d(0, 0), new Point2d(1, 2), new Point2d(2, -2), new Point2d(3, 2), new Point2d(4, 0) }), false);
        Assert.Empty(cubic.GetParametersOfC1Discontinuity().ToArray());
      }
    }

    [Fact]
    public void FitDataMakesASmoothCurveThroughThePoints()
    {
      using (new Services())
      {
        NurbCurve2d curve = Polyline(new Point2d(0, 0), new Point2d(1, 0), new Point2d(1, 1));
        var fit = new Point2dCollection { new Point2d(0, 0), new Point2d(1, 0), new Point2d(1, 1), new Point2d(3, 1) };
        // Four fit points with a start tangent of (1, 0) and an end tangent of (0, 0) replace the
        // polyline; the test checks only that no C1 or G1 breaks remain and that EvalMode is
        // false.
        curve.SetFitData(fit, new Vector2d(1, 0), new Vector2d(0, 0));
        Assert.Empty(curve.GetParametersOfC1Discontinuity().ToArray());
        Assert.Empty(curve.GetParametersOfG1Discontinuity().ToArray());
        Assert.False(curve.EvalMode);
      }
    }

    // ---- curve containers and curves made on curves ----

    [Fact]
    public void Curve2dCollectionHoldsCurvesInOrder()
    {
      using (new Services())
      using (var curves = new Curve2dCollection())
      {
        Curve2d ray = Ray2d.Create(NativeHost.NewRay2d(new Point2d(0, 0), new Point2d(1, 0)), false);
        Curve2d arc = EllipticalArc2d.Create(NativeHost.NewEllipticalArc2d(new Point2d(0, 0), new Vector2d(1, 0), 2, 1, 0, 1), false);
        Curve2d nurb = Polyline(new Point2d(0, 0), new Point2d(1, 0), new Point2d(1, 1));
        // Add returns the new index; after Insert(1, arc) the order is ray, arc, nurb.
        Assert.Equal(0, curves.Add(ray));
        Assert.Equal(1, curves.Add(nurb));
        curves.Insert(1, arc);
        Assert.Equal(3, curves.Count);
        Assert.IsType<EllipticalArc2d>(curves[1]);
        Assert.Equal(nurb.UnmanagedObject, curves[2].UnmanagedObject);
        Assert.Equal(new[] { ray.UnmanagedObject, arc.UnmanagedObject, nurb.UnmanagedObject }, curves.Cast<Curve2d>().Select(c => c.UnmanagedObject));
        // After Remove the order is ray, nurb; assigning index 0 then gives arc, nurb.
        curves.Remove(arc);
        Assert.False(curves.Contains(arc));
        Assert.Equal(1, curves.IndexOf(nurb));
        curves[0] = arc;
        var copy = new Curve2d[3];
        // CopyTo with start index 1 fills copy[1] and copy[2] and leaves copy[0] null.
        curves.CopyTo(copy, 1);
        Assert.Equal(arc.UnmanagedObject, copy[1].UnmanagedObject);
        curves.RemoveAt(0);
        Assert.Equal(-1, curves.IndexOf(arc));
        curves.Clear();
        Assert.Empty(curves);
        // Once the collection is cleared, the indexer throws ArgumentOutOfRangeException instead
        // of returning null.
        Assert.Throws<ArgumentOutOfRangeException>(() => curves[0]);
      }
    }

    [Fact]
    public void Curve3dCollectionHoldsCurvesInOrder()
    {
      using (new Services())
      {
        // The collection is built by reflection over a native curve array, not with new.
        var curves = Wrap<Curve3dCollection>(NativeHost.NewCurveArray());
        Curve3d line = Line(Origin, P(1, 0, 0)), segment = Segment(Origin, P(0, 1, 0));
        curves.Add(segment);
        // Inserting at 0 puts line before the segment added earlier.
        curves.Insert(0, line);
        Assert.IsType<Line3d>(curves[0]);
        Assert.Equal(1, curves.IndexOf(segment));
        IEnumerator e = curves.GetEnumerator();
        Assert.True(e.MoveNext() && e.MoveNext());
        Assert.IsType<LineSegment3d>(e.Current);
        Assert.False(e.MoveNext());
        // Once MoveNext has returned false, Current throws InvalidOperationException.
        Assert.Throws<InvalidOperationException>(() => e.Current);
        curves.Remove(line);
        Assert.Single(curves);
      }
    }

    [Fact]
    public void KnotCollectionCountsAndEnumeratesItsKnots()
    {
      using (new Services())
      {
        var knots = Wrap<KnotCollection>(NativeHost.NewKnotVector(new double[] { 0, 0, 1, 2, 2 }));
        Assert.Equal(5, knots.Count);
        // The enumerator type is looked up by name in the wrapper assembly and built over the
        // collection.
        Type enumeratorType = typeof(KnotCollection).Assembly.GetType("Teigha.Geometry.KnotCollectionEnumerator");
        var e = (IEnumerator)Activator.CreateInstance(enumeratorType, knots);
        var values = new System.Collections.Generic.List<double>();
        while (e.MoveNext())
          values.Add((double)e.Current);
        Assert.Equal(new double[] { 0, 0, 1, 2, 2 }, values);
      }
    }

    [Fact]
    public void OffsetCurveAndPointOnCurveGiveTheirBaseCurve()
    {
      using (new Services())
      {
        IntPtr arc = NativeHost.NewEllipticalArc2d(new Point2d(0, 0), new Vector2d(1, 0), 2, 1, 0, 1);
        OffsetCurve2d offset = OffsetCurve2d.Create(NativeHost.NewOffsetCurve2d(arc, 0.5), false);
        Assert.IsType<EllipticalArc2d>(offset.Curve);
        // Curve wraps the same native pointer that was passed in, checked by comparing pointers.
        Assert.Equal(arc, offset.Curve.UnmanagedObject);
        IntPtr line = NativeHost.NewLine3d(Origin, P(1, 0, 0));
        OffsetCurve3d offset3d = OffsetCurve3d.Create(NativeHost.NewOffsetCurve3d(line, 0.5), false);
        Assert.Equal(line, offset3d.Curve.UnmanagedObject);
        PointOnCurve2d point = PointOnCurve2d.Create(NativeHost.NewPointOnCurve2d(arc, 0.25), false);
        Assert.Equal(arc, point.Curve.UnmanagedObject);
        Assert.Equal(0.25, point.Parameter);
      }
    }

    [Fact]
    public void CurveBoundaryTakesAContourAndClones()
    {
      using (new Services())
      {
        // The non-public static Create is invoked by reflection with true as its second argument,
        // and the test disposes both objects itself.
        var boundary = (CurveBoundary)typeof(CurveBoundary).GetMethod("Create", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { NativeHost.NewCurveBoundary(), true });
        boundary.Contour = new CurveBoundaryData();
        var clone = (CurveBoundary)((ICloneable)boundary).Clone();
        // Clone makes a separate native object.
        Assert.NotEqual(boundary.UnmanagedObject, clone.UnmanagedObject);
        clone.Dispose();
        boundary.Dispose();
      }
    }

    [Fact]
    public void CurveCurveIntersectorsTakeTheirCurves()
    {
      using (new Services())
      {
        Curve2d ray = Ray2d.Create(NativeHost.NewRay2d(new Point2d(0, 0), new Point2d(1, 0)), false);
        Curve2d arc = EllipticalArc2d.Create(NativeHost.NewEllipticalArc2d(new Point2d(0, 0), new Vector2d(1, 0), 2, 1, 0, 1), false);
        // Both intersectors come from one NativeHost call, with false for 2d and true for 3d. The
        // test only requires that every Set overload, with or without intervals and with a
        // projection direction for 3d, runs without throwing.
        var intersector2d = CurveCurveIntersector2d.Create(NativeHost.NewCurveCurveIntersector(false), false);
        intersector2d.Set(ray, arc);
        intersector2d.Set(ray, arc, Interval.Create(NativeHost.NewInterval(0, 1), false), Interval.Create(NativeHost.NewInterval(0, 2), false));
        var intersector3d = CurveCurveIntersector3d.Create(NativeHost.NewCurveCurveIntersector(true), false);
        intersector3d.Set(Line(Origin, P(1, 0, 0)), Segment(Origin, P(0, 1, 0)), ZAxis);
        intersector3d.Set(Line(Origin, P(1, 0, 0)), Segment(Origin, P(0, 1, 0)), Interval.Create(NativeHost.NewInterval(0, 1), false), Interval.Create(NativeHost.NewInterval(0, 2), false), ZAxis);
      }
    }

    // ---- wrap-only classes ----

    [Fact]
    public void CreateWrapsEachGeCurveInItsOwnClass()
    {
      using (new Services())
      {
        // The base classes' Create returns the concrete wrapper for the native curve type, whether
        // called on Curve3d, Curve2d or RXObject.
        Assert.IsType<Line3d>(Curve3d.Create(NativeHost.NewLine3d(Origin, P(1, 0, 0)), false));
        Assert.IsType<LineSegment3d>(Curve3d.Create(NativeHost.NewLineSegment3d(Origin, P(1, 0, 0)), false));
        Assert.IsType<Ray3d>(RXObject.Create(NativeHost.NewRay3d(Origin, P(1, 0, 0)), false));
        Assert.IsType<Ray2d>(Curve2d.Create(NativeHost.NewRay2d(new Point2d(0, 0), new Point2d(1, 0)), false));
        Assert.IsType<NurbCurve2d>(Curve2d.Create(NativeHost.NewNurbCurve2d(1, new double[] { 0, 0, 1, 1 }, new[] { new Point2d(0, 0), new Point2d(1, 0) }), false));
        Assert.IsType<Cylinder>(RXObject.Create(NativeHost.NewCylinder(1, Origin, ZAxis, XAxis, 1, 1), false));
      }
    }

    // ---- colours ----

    static Color NewColor(byte r, byte g, byte b, string name = null, string book = null) => Wrap<Color>(NativeHost.NewColor(r, g, b, name, book));

    [Fact]
    public void ColorComparesAndPrintsByItsValueAndNames()
    {
      using (new Services())
      {
        Color red = NewColor(255, 0, 0), green = NewColor(0, 255, 0), named = NewColor(0, 255, 0, "LEAF", "GARDEN");
        // Unnamed colours print as "r,g,b"; named ones print as book$name.
        Assert.Equal("255,0,0", red.ToString());
        Assert.Equal("GARDEN$LEAF", named.ToString());
        Assert.True(named.HasBookName && named.HasColorName);
        Assert.False(red.HasBookName || red.HasColorName);
        // The expected hash value is fixed for pure red.
        Assert.Equal(0xC2FF0000u, (uint)red.GetHashCode());
        Assert.True(((IComparable)green).CompareTo(red) < 0);
        // Green sorts before red, and before the named green that has the same RGB; comparing with
        // a string throws ArgumentException.
        Assert.True(((IComparable)green).CompareTo(named) < 0);
        Assert.Throws<ArgumentException>(() => ((IComparable)red).CompareTo("red"));
        Assert.False(red.IsByPen);
      }
    }

    [Fact]
    public void ColorCloneIsAnEqualColorOfItsOwn()
    {
      using (new Services())
      {
        Color named = NewColor(1, 2, 3, "N", "B");
        // The clone has its own native object yet compares equal and prints the same names.
        var clone = (Color)((ICloneable)named).Clone();
        Assert.NotEqual(named.UnmanagedObject, clone.UnmanagedObject);
        Assert.Equal(0, ((IComparable)clone).CompareTo(named));
        Assert.Equal("B$N", clone.ToString());
        clone.Dispose();
        // Disposing the clone leaves the original's book name readable.
        Assert.Equal("B", named.BookName);
      }
    }
  }
}
