/*
 * Three-dimensional point of three doubles in x, y, z order, compared within a tolerance and
 * formatted as (x,y,z).
 */
using System;

namespace Teigha.Geometry
{
  [Runtime.Wrapper("OdGePoint3d")]
  public partial struct Point3d : IFormattable
  {
    internal double x;
    internal double y;
    internal double z;

    public Point3d(double x, double y, double z)
    {
      this.x = x;
      this.y = y;
      this.z = z;
    }

    /// <summary>
    /// Compares the Euclidean distance with the tolerance's point value, inclusive: the origin and
    /// (1,2,2) lie 3 apart, so they are equal at tolerance 3.
    /// </summary>
    public bool IsEqualTo(Point3d a, Tolerance tolerance)
    {
      double dx = x - a.x, dy = y - a.y, dz = z - a.z;
      return Math.Sqrt(dx * dx + dy * dy + dz * dz) <= tolerance.m_equalPoint;
    }

    public string ToString(string format, IFormatProvider provider)
    {
      return string.Format("({0},{1},{2})", x.ToString(format, provider), y.ToString(format, provider), z.ToString(format, provider));
    }

    public override string ToString()
    {
      return ToString(null, null);
    }
  }
}
