/*
 * Gives the 3d geometry wrappers their base constructor and ToPoints, which copies the x, y and z
 * of each native point into a new Point3d array of the same length; an empty input gives an empty
 * array.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  public abstract partial class Entity3d
  {
    protected internal Entity3d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal static Point3d[] ToPoints(OdGePoint3d[] points)
    {
      var result = new Point3d[points.Length];
      for (int i = 0; i < points.Length; i++)
        result[i] = new Point3d(points[i].x, points[i].y, points[i].z);
      return result;
    }
  }
}
