/*
 * Holds a private LoftOptions and exposes its settings through getter-only properties. The value
 * is fixed when the builder is constructed, either from an existing LoftOptions or from a default
 * one. ToLoftOptions hands out a newly constructed LoftOptions built from that value.
 */
namespace Teigha.DatabaseServices
{
  public class LoftOptionsBuilder
  {
    /// <summary>
    /// Created in each constructor through a LoftOptions constructor, so the object a caller passes
    /// in is not itself stored in this field.
    /// </summary>
    private Teigha.DatabaseServices.LoftOptions m_value;

    /// <summary>
    /// Builds a fresh LoftOptions on every call instead of returning the field, so callers never
    /// receive the builder's own instance.
    /// </summary>
    public LoftOptions ToLoftOptions()
    {
      return new LoftOptions(m_value);
    }

    /// <summary>
    /// Each property below only reads the matching member of the held value; none has a setter.
    /// </summary>
    public LoftOptionsNormalOption NormalOption
    {
      get { return m_value.NormalOption; }
    }

    public bool AlignDirection
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get { return m_value.AlignDirection; }
    }

    public bool ArcLengthParam
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get { return m_value.ArcLengthParam; }
    }

    public bool Closed
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get { return m_value.Closed; }
    }

    public bool NoTwist
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get { return m_value.NoTwist; }
    }

    public bool Ruled
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get { return m_value.Ruled; }
    }

    public bool Simplify
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get { return m_value.Simplify; }
    }

    public bool VirtualGuide
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get { return m_value.VirtualGuide; }
    }

    public double DraftEnd
    {
      get { return m_value.DraftEnd; }
    }

    public double DraftStart
    {
      get { return m_value.DraftStart; }
    }

    public double DraftStartMag
    {
      get { return m_value.DraftStartMag; }
    }

    public double DraftEndMag
    {
      get { return m_value.DraftEndMag; }
    }

    public LoftOptionsBuilder(Teigha.DatabaseServices.LoftOptions value)
    {
      m_value = new LoftOptions(value);
    }

    public LoftOptionsBuilder()
    {
      m_value = new LoftOptions();
    }
  }
}
