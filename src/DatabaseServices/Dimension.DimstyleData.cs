namespace Teigha.DatabaseServices
{
  public abstract partial class Dimension
  {
    /// <summary>
    /// The dimension variables in force for this dimension: the drawing's, with the dimension's own overrides.
    /// </summary>
    public unsafe DimStyleTableRecord GetDimstyleData()
    {
      // A fresh record on every call, created with autoDelete so the caller's wrapper owns it.
      // Changes to it reach the dimension only through SetDimstyleData.
      DimStyleTableRecord result = new DimStyleTableRecord();
      Module1.DimensionGetDimstyleData(GetImpObj(), result.GetImpObj());
      return result;
    }

    /// <summary>
    /// Makes the record's dimension variables this dimension's overrides.
    /// </summary>
    public unsafe void SetDimstyleData(DimStyleTableRecord data)
    {
      Module1.DimensionSetDimstyleData(GetImpObj(), data.GetImpObj());
    }

    // The two low bits: 0 suppresses zero feet and zero inches, 1 neither, 2 zero inches only, 3 zero feet only.
    static int WriteSuppressZeroFeetAndInches(int previousValue, bool feet, bool inches)
    {
      int bits = feet ? (inches ? 0x0 : 0x3) : (inches ? 0x2 : 0x1);
      // The other bits are kept. Example: previous 12, feet true, inches false gives (12 & ~3) | 3
      // = 15.
      return (previousValue & ~0x3) | bits;
    }

    static int WriteSuppressZeroFeet(int previousValue, bool newValue)
    {
      // Keeps the inches setting as currently encoded, so only the feet half of the pair changes.
      return WriteSuppressZeroFeetAndInches(previousValue, newValue, ReadSuppressZeroInches(previousValue));
    }

    static int WriteSuppressZeroInches(int previousValue, bool newValue)
    {
      return WriteSuppressZeroFeetAndInches(previousValue, ReadSuppressZeroFeet(previousValue), newValue);
    }
  }
}
