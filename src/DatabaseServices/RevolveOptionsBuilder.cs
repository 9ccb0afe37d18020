/*
 * Holds a private RevolveOptions, built from a given one or a default one, and exposes its
 * close-to-axis flag, draft angle and twist angle through getters only. ToRevolveOptions
 * constructs a new RevolveOptions from the held value on each call.
 */
namespace Teigha.DatabaseServices
{
  public class RevolveOptionsBuilder
  {
    private Teigha.DatabaseServices.RevolveOptions m_value;

    public RevolveOptions ToRevolveOptions()
    {
      return new RevolveOptions(m_value);
    }

    public bool CloseToAxis
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get { return m_value.CloseToAxis; }
    }

    public double DraftAngle
    {
      get { return m_value.DraftAngle; }
    }

    public double TwistAngle
    {
      get { return m_value.TwistAngle; }
    }

    public RevolveOptionsBuilder(Teigha.DatabaseServices.RevolveOptions value)
    {
      m_value = new RevolveOptions(value);
    }

    public RevolveOptionsBuilder()
    {
      m_value = new RevolveOptions();
    }
  }
}
