/*
 * Two-dimensional vector stored as two doubles in x, y order.
 */
namespace Teigha.Geometry
{
  [Runtime.Wrapper("OdGeVector2d")]
  public struct Vector2d
  {
    internal double x;
    internal double y;

    public Vector2d(double x, double y)
    {
      this.x = x;
      this.y = y;
    }
  }
}
