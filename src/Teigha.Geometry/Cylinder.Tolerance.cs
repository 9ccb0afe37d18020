/*
 * Intersects a cylinder with a linear entity, turning the native points into Point3d values, and
 * tests whether it is closed, both within a given tolerance.
 */
namespace Teigha.Geometry
{
  public sealed partial class Cylinder
  {
    public unsafe Point3d[] IntersectWith(LinearEntity3d linearEntity, Tolerance tolerance)
    {
      return ToPoints(Module1.GeCylinderIntersectWith(GetImpObj(), linearEntity.GetImpObj(), (OdGeTol*)&tolerance));
    }

    public unsafe bool IsClosed(Tolerance tolerance)
    {
      return Module1.GeCylinderIsClosed(GetImpObj(), (OdGeTol*)&tolerance);
    }
  }
}
