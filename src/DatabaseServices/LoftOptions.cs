/*
 * Holds loft settings in plain auto-properties; nothing here calls native code. The default
 * constructor leaves every flag false, every draft value at 0 and NormalOption at 0. The copy
 * constructor copies all twelve properties from another instance.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Runtime.WrapperAttribute("OdDbLoftOptions::NormalOption")]
  public enum LoftOptionsNormalOption
  {
  }

  [Wrapper("OdDbLoftOptions")]
  public sealed class LoftOptions
  {
    public LoftOptions()
    {
    }

    /// <summary>
    /// Copies each property, so later changes to either instance don't affect the other; a null
    /// other throws NullReferenceException on the first read.
    /// </summary>
    public LoftOptions(LoftOptions other)
    {
      NormalOption = other.NormalOption;
      AlignDirection = other.AlignDirection;
      ArcLengthParam = other.ArcLengthParam;
      Closed = other.Closed;
      NoTwist = other.NoTwist;
      Ruled = other.Ruled;
      Simplify = other.Simplify;
      VirtualGuide = other.VirtualGuide;
      DraftEnd = other.DraftEnd;
      DraftStart = other.DraftStart;
      DraftStartMag = other.DraftStartMag;
      DraftEndMag = other.DraftEndMag;
    }

    public LoftOptionsNormalOption NormalOption { get; set; }
    public bool AlignDirection { get; set; }
    public bool ArcLengthParam { get; set; }
    public bool Closed { get; set; }
    public bool NoTwist { get; set; }
    public bool Ruled { get; set; }
    public bool Simplify { get; set; }
    public bool VirtualGuide { get; set; }
    public double DraftEnd { get; set; }
    public double DraftStart { get; set; }
    public double DraftStartMag { get; set; }
    public double DraftEndMag { get; set; }
  }
}
