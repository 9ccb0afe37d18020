/*
 * Runs tolerance-based queries on a 3d elliptical arc, each forwarded to a native function; native
 * point arrays are turned into Point3d arrays by ToPoints.
 */
namespace Teigha.Geometry
{
  public sealed partial class EllipticalArc3d
  {
    public unsafe Point3d[] ClosestPointToPlane(PlanarEntity plane, Tolerance tolerance)
    {
      return ToPoints(Module1.GeEllipArc3dClosestPointToPlane(GetImpObj(), plane.GetImpObj(), (OdGeTol*)&tolerance));
    }

    public unsafe Point3d[] IntersectWith(PlanarEntity plane, Tolerance tolerance)
    {
      return ToPoints(Module1.GeEllipArc3dIntersectWith(GetImpObj(), plane.GetImpObj(), (OdGeTol*)&tolerance));
    }

    public unsafe Point3d[] IntersectWith(LinearEntity3d line, Tolerance tolerance)
    {
      // A null projection direction gives the plain intersection; ProjectedIntersectWith calls the
      // same function with a direction.
      return ToPoints(Module1.GeEllipArc3dIntersectWith(GetImpObj(), line.GetImpObj(), null, (OdGeTol*)&tolerance));
    }

    public unsafe bool IsCircular(Tolerance tolerance)
    {
      // The 2d arc makes the same native call, since both hand in their object as an OdRxObject.
      return Module1.GeEllipArcIsCircular((OdRxObject*)GetImpObj(), (OdGeTol*)&tolerance);
    }

    public unsafe bool IsInside(Point3d pointValue, Tolerance tolerance)
    {
      return Module1.GeEllipArcIsInside((OdRxObject*)GetImpObj(), (OdGePoint3d*)&pointValue, (OdGeTol*)&tolerance);
    }

    public unsafe Point3d[] ProjectedIntersectWith(LinearEntity3d line, Vector3d projectionDirection, Tolerance tolerance)
    {
      return ToPoints(Module1.GeEllipArc3dIntersectWith(GetImpObj(), line.GetImpObj(), (OdGeVector3d*)&projectionDirection, (OdGeTol*)&tolerance));
    }
  }
}
