/*
 * Builds a Vector3d from the x, y and z of a native vector.
 */
namespace Teigha.Geometry
{
  public partial struct Vector3d
  {
    internal unsafe Vector3d(OdGeVector3d* value)
      : this(value->x, value->y, value->z)
    {
    }
  }
}
