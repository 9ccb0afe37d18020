/*
 * Keeps a private SweepOptions created in the constructor, from a supplied one or a default one.
 * Its alignment, draft, scale, twist, base point and both transforms are exposed through getters
 * only, so nothing here changes the value afterward. ToSweepOptions returns a newly constructed
 * SweepOptions built from that value each time.
 */
namespace Teigha.DatabaseServices
{
  public class SweepOptionsBuilder
  {
    /// <summary>
    /// Never reassigned after construction; it is a different object from the constructor's
    /// argument because the constructor builds a new one.
    /// </summary>
    private Teigha.DatabaseServices.SweepOptions m_value;

    /// <summary>
    /// Repeated calls yield separate SweepOptions objects.
    /// </summary>
    public SweepOptions ToSweepOptions()
    {
      return new SweepOptions(m_value);
    }

    public SweepOptionsAlignOption Align
    {
      get { return m_value.Align; }
    }

    public double AlignAngle
    {
      get { return m_value.AlignAngle; }
    }

    public bool AlignStart
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get { return m_value.AlignStart; }
    }

    public bool Bank
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get { return m_value.Bank; }
    }

    public bool CheckIntersections
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get { return m_value.CheckIntersections; }
    }

    public double DraftAngle
    {
      get { return m_value.DraftAngle; }
    }

    public double EndDraftDist
    {
      get { return m_value.EndDraftDist; }
    }

    public double ScaleFactor
    {
      get { return m_value.ScaleFactor; }
    }

    public double StartDraftDist
    {
      get { return m_value.StartDraftDist; }
    }

    public double TwistAngle
    {
      get { return m_value.TwistAngle; }
    }

    public Teigha.Geometry.Point3d BasePoint
    {
      get { return m_value.BasePoint; }
    }

    public Teigha.Geometry.Matrix3d PathEntityTransform
    {
      get { return m_value.PathEntityTransform; }
    }

    public Teigha.Geometry.Matrix3d SweepEntityTransform
    {
      get { return m_value.SweepEntityTransform; }
    }

    public SweepOptionsBuilder(Teigha.DatabaseServices.SweepOptions value)
    {
      m_value = new SweepOptions(value);
    }

    public SweepOptionsBuilder()
    {
      m_value = new SweepOptions();
    }
  }
}
