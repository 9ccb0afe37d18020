/*
 * Finds the discontinuity parameters of a 2d NURBS curve and sets its fit data, each within a
 * tolerance.
 */
namespace Teigha.Geometry
{
  public sealed partial class NurbCurve2d
  {
    public unsafe DoubleCollection GetParametersOfC1Discontinuity(Tolerance tolerance)
    {
      // The C1 and G1 queries differ only in this flag: false here and true in the next method.
      return new DoubleCollection(Module1.GeNurbCurve2dDiscontinuities(GetImpObj(), false, (OdGeTol*)&tolerance));
    }

    public unsafe DoubleCollection GetParametersOfG1Discontinuity(Tolerance tolerance)
    {
      return new DoubleCollection(Module1.GeNurbCurve2dDiscontinuities(GetImpObj(), true, (OdGeTol*)&tolerance));
    }

    public unsafe void SetFitData(Point2dCollection fitPoints, Vector2d startTangent, Vector2d endTangent, Tolerance tolerance)
    {
      // The fit points are copied into a native point array of the same count before the call; an
      // empty collection gives an empty array.
      var points = new OdGePoint2d[fitPoints.Count];
      for (int i = 0; i < points.Length; i++)
        points[i] = new OdGePoint2d { x = fitPoints[i].x, y = fitPoints[i].y };
      Module1.GeNurbCurve2dSetFitData(GetImpObj(), points, (OdGeVector2d*)&startTangent, (OdGeVector2d*)&endTangent, (OdGeTol*)&tolerance);
    }
  }
}
