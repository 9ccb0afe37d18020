/*
 * Holds revolve settings: whether to close to the axis, plus draft and twist angles; the copy
 * constructor duplicates all three values.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbRevolveOptions")]
  public sealed class RevolveOptions
  {
    public RevolveOptions()
    {
    }

    public RevolveOptions(RevolveOptions other)
    {
      CloseToAxis = other.CloseToAxis;
      DraftAngle = other.DraftAngle;
      TwistAngle = other.TwistAngle;
    }

    public bool CloseToAxis { get; set; }
    public double DraftAngle { get; set; }
    public double TwistAngle { get; set; }
  }
}
