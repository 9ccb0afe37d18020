/*
 * Builds a Point3d from the x, y and z of a native point.
 */
namespace Teigha.Geometry
{
  public partial struct Point3d
  {
    internal unsafe Point3d(OdGePoint3d* value)
      : this(value->x, value->y, value->z)
    {
    }
  }
}
