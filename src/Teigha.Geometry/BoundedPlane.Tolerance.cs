/*
 * Intersects this bounded plane with another within a caller's tolerance. The native segment comes
 * back in a wrapper that owns it, or as null when the native call returns none.
 */
namespace Teigha.Geometry
{
  public sealed partial class BoundedPlane
  {
    public unsafe LineSegment3d IntersectWith(BoundedPlane plane, Tolerance tolerance)
    {
      OdGeLineSeg3d* segment = Module1.GePlanarEntIntersectWith((OdGePlanarEnt*)GetImpObj(), (OdGePlanarEnt*)plane.GetImpObj(), (OdGeTol*)&tolerance);
      return segment == null ? null : LineSegment3d.Create(new System.IntPtr(segment), true);
    }
  }
}
