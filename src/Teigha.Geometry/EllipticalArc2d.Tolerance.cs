/*
 * Runs tolerance-based queries on a 2d elliptical arc: intersection with a line, circularity and
 * whether a point lies inside, each forwarded to a native function.
 */
namespace Teigha.Geometry
{
  public sealed partial class EllipticalArc2d
  {
    public unsafe Point2d[] IntersectWith(LinearEntity2d line, Tolerance tolerance)
    {
      return ToPoints(Module1.GeEllipArc2dIntersectWith(GetImpObj(), line.GetImpObj(), (OdGeTol*)&tolerance));
    }

    public unsafe bool IsCircular(Tolerance tolerance)
    {
      return Module1.GeEllipArcIsCircular((OdRxObject*)GetImpObj(), (OdGeTol*)&tolerance);
    }

    public unsafe bool IsInside(Point2d point, Tolerance tolerance)
    {
      // The native test takes a 3d point, so z is left at 0 and only x and y come from point.
      OdGePoint3d p = new OdGePoint3d { x = point.x, y = point.y };
      return Module1.GeEllipArcIsInside((OdRxObject*)GetImpObj(), &p, (OdGeTol*)&tolerance);
    }
  }
}
