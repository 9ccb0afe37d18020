namespace Teigha.Geometry
{
  /// <summary>
  /// Tolerances that the geometry values compare with.
  /// </summary>
  [Runtime.Wrapper("OdGeTol")]
  public struct Tolerance
  {
    internal double m_equalPoint;
    internal double m_equalVector;

    public Tolerance(double equalVector, double equalPoint)
    {
      m_equalVector = equalVector;
      m_equalPoint = equalPoint;
    }

    public static Tolerance Global { get { return new Tolerance(1e-10, 1e-10); } }

  }
}
