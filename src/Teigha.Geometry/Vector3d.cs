/*
 * Three-dimensional vector of three doubles in x, y, z order, the layout that the world geometry
 * casts to the native vector.
 */
namespace Teigha.Geometry
{
  [Runtime.Wrapper("OdGeVector3d")]
  public partial struct Vector3d
  {
    internal double x;
    internal double y;
    internal double z;

    public Vector3d(double x, double y, double z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }
  }
}
