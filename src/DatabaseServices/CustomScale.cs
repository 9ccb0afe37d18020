using System;
using System.Drawing.Design;
using Teigha.Geometry;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Class representing a CustomScale object in an OdDbPlotSettings object.
  /// </summary>
  public struct CustomScale
  {
    #region Members
    /// <summary>
    /// Both values are stored exactly as given, never reduced or checked for a zero denominator. So
    /// (1,2) and (2,4) count as different scales.
    /// </summary>
    internal double m_denominator;
    internal double m_numerator;
    #endregion

    public CustomScale(double numerator, double denominator)
    {
      m_numerator = numerator;
      m_denominator = denominator;
    }

    /// <summary>
    /// A boxed value of any other type, or null, gives false. Otherwise the comparison uses the
    /// global tolerance, not exact equality.
    /// </summary>
    public override bool Equals(Object obj) 
    {
      if (!(obj is CustomScale))
        return false;
      return IsEqualTo((CustomScale)obj, Tolerance.Global);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Tolerance-aware equality.
    /// </summary>
    /// <param name="cscale">CustomScale to check.</param>
    /// <param name="tolerance">Tolerance object containing tolerance values to check equality by.</param>
    /// <returns>True if the current object is equal to cscale within the tolerance in the Tolerance object.</returns>
    public bool IsEqualTo(CustomScale cscale, Tolerance tolerance)
    {
      // Treats the pair as a 2D point and compares the straight-line distance to the vector
      // tolerance, strictly less than.
      double TOLVEC = tolerance.m_equalVector;
      double X = m_numerator - cscale.m_numerator;
      double Y = m_denominator - cscale.m_denominator;

      // Example: (1,2) against (1.0000001,2) are 1e-7 apart, so they are equal only if
      // m_equalVector is larger than that.
      return (Math.Sqrt(Y * Y + X * X) < TOLVEC ? true : false);
    }

    /// <summary>
    /// Tolerance-aware equality.
    /// </summary>
    /// <param name="cscale">CustomScale to check.</param>
    /// <returns>True if the current object is equal to cscale within the tolerance in the global Tolerance object.</returns>
    public bool IsEqualTo(CustomScale cscale)
    {
      return IsEqualTo(cscale, Tolerance.Global);
    }

    /// <summary>
    /// Compares two CustomScale objects for tolerance-aware equality.
    /// </summary>
    /// <param name="cscale1">Left hand side of comparison statement.</param>
    /// <param name="cscale2">Right hand side of comparison statement.</param>
    /// <returns>True if the objects are equal, otherwise false.</returns>
    public static bool operator ==(CustomScale cscale1, CustomScale cscale2)
    {
      return cscale1.IsEqualTo(cscale2, Tolerance.Global);
    }

    /// <summary>
    /// Compares two CustomScale objects for tolerance-aware inequality.
    /// </summary>
    /// <param name="cscale1">Left hand side of comparison statement.</param>
    /// <param name="cscale2">Right hand side of comparison statement.</param>
    /// <returns>True if the objects are not equal, otherwise false.</returns>
    public static bool operator !=(CustomScale cscale1, CustomScale cscale2)
    {
      return !cscale1.IsEqualTo(cscale2, Tolerance.Global);
    }

    public string ToString(IFormatProvider provider)
    {
      // The output has the form "(numerator,denominator)". A null provider falls back to the
      // current culture's number format.
      return string.Format(provider, "({0},{1})",
        m_numerator, m_denominator);
    }

    public override string ToString()
    {
      return this.ToString(null);
    }

    #region Properties

    public double Denominator { get { return m_denominator; } }
    public double Numerator { get { return m_numerator; } }
    #endregion
  }
}
#pragma warning restore 1591
