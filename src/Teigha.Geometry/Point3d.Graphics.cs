namespace Teigha.Geometry
{
  public partial struct Point3d
  {
    internal unsafe Point3d(OdGePoint3d* point)
    {
      x = point->x;
      y = point->y;
      z = point->z;
    }
  }
}
