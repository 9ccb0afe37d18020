/*
 * Reads the curve and the parameter of a native point on a 2d curve through its own accessors.
 */
namespace Teigha.Geometry
{
  public sealed partial class PointOnCurve2d
  {
    private unsafe OdGeCurve2d* CurveImpl(OdGePointOnCurve2d* point)
    {
      return point->curve();
    }

    private unsafe double ParameterImpl(OdGePointOnCurve2d* point)
    {
      return point->parameter();
    }
  }
}
