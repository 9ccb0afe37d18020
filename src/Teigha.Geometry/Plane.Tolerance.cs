/*
 * Intersects a plane with another plane or with a bounded plane within a tolerance. Each result
 * comes in a wrapper that owns the native line or segment, or as null when the native call returns
 * none.
 */
namespace Teigha.Geometry
{
  public sealed partial class Plane
  {
    public unsafe Line3d IntersectWith(Plane otherPlane, Tolerance tolerance)
    {
      OdGeLine3d* line = Module1.GePlaneIntersectWith(GetImpObj(), otherPlane.GetImpObj(), (OdGeTol*)&tolerance);
      return line == null ? null : Line3d.Create(new System.IntPtr(line), true);
    }

    public unsafe LineSegment3d IntersectWith(BoundedPlane boundPlane, Tolerance tolerance)
    {
      // Both planes are read as OdGePlanarEnt, the same call that BoundedPlane.IntersectWith
      // makes.
      OdGeLineSeg3d* segment = Module1.GePlanarEntIntersectWith((OdGePlanarEnt*)GetImpObj(), (OdGePlanarEnt*)boundPlane.GetImpObj(), (OdGeTol*)&tolerance);
      return segment == null ? null : LineSegment3d.Create(new System.IntPtr(segment), true);
    }
  }
}
