/*
 * Sets the two 2d curves an intersector works on, with or without parameter ranges. The range
 * overload passes the ranges' native intervals, the other passes null for both, and neither passes
 * a plane normal.
 */
namespace Teigha.Geometry
{
  public sealed partial class CurveCurveIntersector2d
  {
    public unsafe void Set(Curve2d curve1, Curve2d curve2, Interval range1, Interval range2, Tolerance tolerance)
    {
      Module1.GeCurveCurveIntSet((OdRxObject*)GetImpObj(), curve1.UnmanagedObject, curve2.UnmanagedObject, range1.GetImpObj(), range2.GetImpObj(), null, (OdGeTol*)&tolerance);
    }

    public unsafe void Set(Curve2d curve1, Curve2d curve2, Tolerance tolerance)
    {
      Module1.GeCurveCurveIntSet((OdRxObject*)GetImpObj(), curve1.UnmanagedObject, curve2.UnmanagedObject, null, null, null, (OdGeTol*)&tolerance);
    }
  }
}
