using System;
using System.Drawing.Design;
using Teigha.Runtime;

#pragma warning disable 1591
namespace Teigha.Geometry
{
  /// <summary>
  /// Class representing a 2D scale.
  /// </summary>
  [Wrapper("OdGeScale2d")]
  public partial struct Scale2d
	{
    #region Members
    /// <summary>
    /// X and Y only read these fields, so a new Scale2d must be made to change a scale.
    /// </summary>
    internal double m_x;
    internal double m_y;
    #endregion

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Tolerance-aware equality.
    /// </summary>
    /// <param name="s">Scale2d to check.</param>
    /// <returns>True if the current object is equal to s within the tolerance in the global Tolerance object.</returns>
    public bool IsEqualTo(Scale2d s)
    {
      return IsEqualTo(s, Tolerance.Global);
    }

    /// <summary>
    /// Return true if the scale is proportional in each direction.
    /// </summary>
    /// <returns>True if the current object is proportional.</returns>
    public bool IsProportional()
    {
      return IsProportional(Tolerance.Global);
    }

    /// <summary>
    /// Compares two Scale2d objects for tolerance-aware equality.
    /// </summary>
    /// <param name="v1">Left hand side of comparison statement.</param>
    /// <param name="v2">Right hand side of comparison statement.</param>
    /// <returns>True if the objects are equal, otherwise false.</returns>
    public static bool operator ==(Scale2d v1, Scale2d v2)
    {
      // Uses Tolerance.Global, so results follow its current value. Equality is not transitive: a
      // == b and b == c do not give a == c.
      return v1.IsEqualTo(v2, Tolerance.Global);
    }

    /// <summary>
    /// Compares two Scale2d objects for tolerance-aware inequality.
    /// </summary>
    /// <param name="v1">Left hand side of comparison statement.</param>
    /// <param name="v2">Right hand side of comparison statement.</param>
    /// <returns>True if the objects are not equal.</returns>
    public static bool operator !=(Scale2d v1, Scale2d v2)
    {
      return !v1.IsEqualTo(v2, Tolerance.Global);
    }

    /// <summary>
    /// Multiplies a Scale2d by a scalar.
    /// </summary>
    /// <param name="factor">The scalar.</param>
    /// <param name="a">The Scale2d to be factored.</param>
    /// <returns>The scaled Scale2d.</returns>
    public static Scale2d operator *(double factor, Scale2d a)
    {
      return a.MultiplyBy(factor);
    }

    /// <summary>
    /// Multiplies a Scale2d by a scalar.
    /// </summary>
    /// <param name="a">The Scale2d to be factored.</param>
    /// <param name="factor">The scalar.</param>
    /// <returns>The scaled Scale2d.</returns>
    public static Scale2d operator *(Scale2d a, double factor)
    {
      return a.MultiplyBy(factor);
    }
    /// <summary>
    /// Concatenate scales. Performs 'a * b'
    /// </summary>
    /// <param name="a">Left hand side product operand.</param>
    /// <param name="b">Right hand side product operand.</param>
    /// <returns>A Scale2d representing the concatenation of the two input scales.</returns>
    public static Scale2d operator *(Scale2d a, Scale2d b)
    {
      // The product is componentwise, so a * b equals b * a.
      return a.PostMultiplyBy(b);
    }
    /// <summary>
    /// Converts the scale to an array.
    /// </summary>
    /// <returns>An array representing the scale.</returns>
    public double[] ToArray()
    {
      double[] array = new double[2];
      array[0] = m_x;
      array[1] = m_y;
      return array;
    }

    public string ToString(IFormatProvider provider)
    {
      // A null provider, as passed by ToString(), uses the current culture. In a culture with a
      // decimal comma, (1.5, 2) prints as "(1,5,2)".
      return string.Format(provider, "({0},{1})",
        m_x, m_y);
    }

    public override string ToString()
    {
      return this.ToString(null);
    }
    #region Properties
    public double X { get { return m_x; } }
    public double Y { get { return m_y; } }
    #endregion
    }
}
#pragma warning restore 1591
