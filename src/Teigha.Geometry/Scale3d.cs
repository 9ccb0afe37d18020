/*
 * Three scale factors, one per axis, stored as doubles in x, y, z order.
 */
namespace Teigha.Geometry
{
  [Runtime.Wrapper("OdGeScale3d")]
  public struct Scale3d
  {
    internal double x;
    internal double y;
    internal double z;

    public Scale3d(double factorX, double factorY, double factorZ)
    {
      x = factorX;
      y = factorY;
      z = factorZ;
    }
  }
}
