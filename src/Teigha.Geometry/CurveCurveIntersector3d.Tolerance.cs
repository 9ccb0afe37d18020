/*
 * Sets the two 3d curves an intersector works on, with or without parameter ranges, and passes the
 * plane normal's address in both cases; the overload without ranges passes null for each range.
 */
namespace Teigha.Geometry
{
  public sealed partial class CurveCurveIntersector3d
  {
    public unsafe void Set(Curve3d curve1, Curve3d curve2, Interval range1, Interval range2, Vector3d planeNormal, Tolerance tolerance)
    {
      Module1.GeCurveCurveIntSet((OdRxObject*)GetImpObj(), curve1.UnmanagedObject, curve2.UnmanagedObject, range1.GetImpObj(), range2.GetImpObj(), (OdGeVector3d*)&planeNormal, (OdGeTol*)&tolerance);
    }

    public unsafe void Set(Curve3d curve1, Curve3d curve2, Vector3d planeNormal, Tolerance tolerance)
    {
      Module1.GeCurveCurveIntSet((OdRxObject*)GetImpObj(), curve1.UnmanagedObject, curve2.UnmanagedObject, null, null, (OdGeVector3d*)&planeNormal, (OdGeTol*)&tolerance);
    }
  }
}
