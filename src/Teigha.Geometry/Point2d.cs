/*
 * Two-dimensional point stored as two doubles, compared within a tolerance and formatted as (x,y).
 */
using System;

namespace Teigha.Geometry
{
  [Runtime.Wrapper("OdGePoint2d")]
  public struct Point2d : IFormattable
  {
    internal double x;
    internal double y;

    public Point2d(double x, double y)
    {
      this.x = x;
      this.y = y;
    }

    /// <summary>
    /// Compares the Euclidean distance with the tolerance's point value, inclusive: (0,0) and (3,4)
    /// are equal at 5 but not at 4.9.
    /// </summary>
    public bool IsEqualTo(Point2d a, Tolerance tolerance)
    {
      double dx = x - a.x, dy = y - a.y;
      return Math.Sqrt(dx * dx + dy * dy) <= tolerance.m_equalPoint;
    }

    public string ToString(string format, IFormatProvider provider)
    {
      return string.Format("({0},{1})", x.ToString(format, provider), y.ToString(format, provider));
    }

    public override string ToString()
    {
      return ToString(null, null);
    }
  }
}
