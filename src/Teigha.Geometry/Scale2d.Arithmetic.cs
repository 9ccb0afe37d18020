/*
 * Builds 2d scale factors, compares them within a tolerance and multiplies them.
 */
using System;

namespace Teigha.Geometry
{
  public partial struct Scale2d
  {
    public Scale2d(double factorX, double factorY)
    {
      m_x = factorX;
      m_y = factorY;
    }

    public bool IsEqualTo(Scale2d s, Tolerance tolerance)
    {
      double dx = m_x - s.m_x, dy = m_y - s.m_y;
      // The distance must be strictly below equalVector: (1, 1) against (1, 1.00000000001) under
      // Global gives 1e-11 < 1e-10, so the two are equal.
      return Math.Sqrt(dx * dx + dy * dy) < tolerance.m_equalVector;
    }

    public bool IsProportional(Tolerance tolerance)
    {
      return Math.Abs(m_x - m_y) <= tolerance.m_equalVector;
    }

    public Scale2d MultiplyBy(double factor)
    {
      return new Scale2d(m_x * factor, m_y * factor);
    }

    public Scale2d PostMultiplyBy(Scale2d rightSide)
    {
      // Multiplies factor by factor: (2, 3) by (4, 5) gives (8, 15).
      return new Scale2d(m_x * rightSide.m_x, m_y * rightSide.m_y);
    }
  }
}
