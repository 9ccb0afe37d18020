/*
 * Gives the 2d geometry wrappers their base constructor and ToPoints, which copies the x and y of
 * each native point into a new Point2d array of the same length; an empty input gives an empty
 * array.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
  public abstract partial class Entity2d
  {
    protected internal Entity2d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal static Point2d[] ToPoints(OdGePoint2d[] points)
    {
      var result = new Point2d[points.Length];
      for (int i = 0; i < points.Length; i++)
        result[i] = new Point2d(points[i].x, points[i].y);
      return result;
    }
  }
}
