using System;
using System.Drawing.Design;
using Teigha.Geometry;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Extents of a 2D bounding box with each face parallel to either the X or Y axis.
  /// </summary> 
  /// <seealso cref="Point2d"/>
  public struct Extents2d : IFormattable
	{
    #region Members
    /// <summary>
    /// No ordering is enforced between the corners, so min can end up larger than max if callers
    /// pass them that way.
    /// </summary>
    internal Point2d m_max;
    internal Point2d m_min;
    #endregion

    #region Constructors & Destructor

    /// <summary>
    /// Creates an Extents2d and initializes it to the specified values.
    /// </summary>
    /// <param name="minX">Minimum X of the Extents2d.</param>
    /// <param name="minY">Minimum Y of the Extents2d.</param>
    /// <param name="maxX">Maximum X of the Extents2d.</param>
    /// <param name="maxY">Maximum Y of the Extents2d.</param>
    public Extents2d(double minX, double minY, double maxX, double maxY)
    {
      // The arguments come as min-x, min-y, then max-x, max-y, not as both x values followed by
      // both y values.
      m_min = new Point2d(minX, minY);
      m_max = new Point2d(maxX, maxY);
    }

    /// <summary>
    /// Creates an Extents2d and initializes it to the specified values.
    /// </summary>
    /// <param name="minimum">Point2d object representing the minimum point of the extents.</param>
    /// <param name="maximum">Point2d object representing the maximum point of the extents.</param>
    public Extents2d(Point2d minimum, Point2d maximum)
    {
      // The points are stored exactly as passed. They are not swapped or normalized.
      m_min = minimum;
      m_max = maximum;
    }

    #endregion

    #region Public methods

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Tolerance-aware equality.
    /// </summary>
    /// <param name="ext">Extents to check.</param>
    /// <param name="tolerance">Tolerance object containing tolerance values to check equality by.</param>
    /// <returns>True if the current object is equal to ext within the tolerance in the Tolerance object.</returns>
    public bool IsEqualTo(Extents2d ext, Tolerance tolerance)
    {
      // Each corner is compared on its own using Point2d tolerance, and both corners must match. A
      // near-equal min cannot make up for a differing max.
      return m_min.IsEqualTo(ext.m_min, tolerance) && m_max.IsEqualTo(ext.m_max, tolerance);
    }

    /// <summary>
    /// Tolerance-aware equality.
    /// </summary>
    /// <param name="ext">Extents to check.</param>
    /// <returns>True if the current object is equal to ext within the tolerance in the global Tolerance object.</returns>
    public bool IsEqualTo(Extents2d ext)
    {
      return IsEqualTo(ext, Tolerance.Global);
    }

    /// <summary>
    /// Compares two Extents2d objects for tolerance-aware equality.
    /// </summary>
    /// <param name="ext1">Left hand side of comparison statement.</param>
    /// <param name="ext2">Right hand side of comparison statement.</param>
    /// <returns>True if the objects are equal, otherwise false.</returns>
    public static bool operator ==(Extents2d ext1, Extents2d ext2)
    {
      return ext1.IsEqualTo(ext2, Tolerance.Global);
    }

    /// <summary>
    /// Compares two Extents2d objects for tolerance-aware inequality.
    /// </summary>
    /// <param name="ext1">Left hand side of comparison statement.</param>
    /// <param name="ext2">Right hand side of comparison statement.</param>
    /// <returns>True if the objects are not equal, otherwise false.</returns>
    public static bool operator !=(Extents2d ext1, Extents2d ext2)
    {
      return !ext1.IsEqualTo(ext2, Tolerance.Global);
    }

    public string ToString(String format, IFormatProvider provider)
    {
      // The outer Format call gets no provider. Only the two points receive format and provider,
      // so culture affects just the point text.
      return string.Format("({0},{1})", 
        m_min.ToString(format, provider), 
        m_max.ToString(format, provider));
    }

    public string ToString(IFormatProvider provider)
    {
      return this.ToString(null, provider);
    }

    public override string ToString()
    {
      return this.ToString(null, null);
    }

    #endregion

    #region Properties
    /// <summary>
    /// Gets the maximum point of the extents.
    /// </summary>
    public Point2d MaxPoint { get { return m_max; } }
    /// <summary>
    /// Gets the minimum point of the extents.
    /// </summary>
    public Point2d MinPoint { get { return m_min; } }
    #endregion
  }
}
#pragma warning restore 1591
