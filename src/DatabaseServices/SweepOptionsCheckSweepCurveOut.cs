/*
 * Carries the results of a sweep-curve check in internal fields that code in the same assembly
 * fills in, read back through public getter-only properties. A new instance keeps the field
 * defaults: the length is 0, Closed is false, and the point, vector and planarity hold their
 * types' default values.
 */
namespace Teigha.DatabaseServices
{
  public class SweepOptionsCheckSweepCurveOut
  {
    internal double m_approxArcLength;

    internal bool m_closed;

    internal Teigha.Geometry.Point3d m_pnt;

    internal Teigha.Geometry.Vector3d m_vec;

    internal Teigha.DatabaseServices.Planarity m_planarity;

    public double ApproximateArcLength
    {
      get { return m_approxArcLength; }
    }

    public bool Closed
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get { return m_closed; }
    }

    public Teigha.Geometry.Point3d Point
    {
      get { return m_pnt; }
    }

    public Teigha.Geometry.Vector3d Vector
    {
      get { return m_vec; }
    }

    public Planarity Planarity
    {
      get { return m_planarity; }
    }

    public SweepOptionsCheckSweepCurveOut()
    {
    }
  }
}
