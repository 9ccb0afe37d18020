/*
 * Makes an empty point collection, or one filled with count points copied from a native buffer.
 */
namespace Teigha.Geometry
{
  public partial class Point3dCollection
  {
    public Point3dCollection()
    {
    }

    internal unsafe Point3dCollection(int count, OdGePoint3d* points)
    {
      // m_native is still zero here, so the write-back after each Add returns at once and no
      // native array is made.
      for (int i = 0; i < count; i++)
        Add(new Point3d(points[i].x, points[i].y, points[i].z));
    }
  }
}
