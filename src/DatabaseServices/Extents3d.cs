/*
 * Stores an axis-aligned 3D box as six doubles, with the minimum corner in p1 to p3 and the
 * maximum corner in p4 to p6. Point3d values are rebuilt from these fields whenever they are
 * needed for comparison, printing, MinPoint and MaxPoint. Two boxes are equal when both corners
 * match within a tolerance, and the operators use the global tolerance.
 */
namespace Teigha.DatabaseServices
{
  using Teigha.Runtime;
  using Teigha.Geometry;
  using System.Runtime.InteropServices;

  [Wrapper("OdGeExtents3d")]
  public struct Extents3d
  {
    public double p1;
    public double p2;
    public double p3;
    public double p4;
    public double p5;
    public double p6;
    /// <summary>
    /// Sets an inverted box, with the minimum at 1e20 and the maximum at -1e20 on every axis, so
    /// min exceeds max until real bounds are written.
    /// </summary>
    internal void init()
    {
      p1 = 1e20;
      p2 = 1e20;
      p3 = 1e20;
      p4 = -1e20;
      p5 = -1e20;
      p6 = -1e20;
    }
    public override System.Int32 GetHashCode()
    {
      return base.GetHashCode();
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public System.Boolean IsEqualTo(
      Teigha.DatabaseServices.Extents3d other, Teigha.Geometry.Tolerance tolerance)
    {
      // Both corners must match within the given tolerance, and a mismatch in either corner makes
      // the result false.
      return new Teigha.Geometry.Point3d(this.p1, this.p2, this.p3).IsEqualTo(new Teigha.Geometry.Point3d(other.p1, other.p2, other.p3), tolerance) && new Teigha.Geometry.Point3d(this.p4, this.p5, this.p6).IsEqualTo(new Teigha.Geometry.Point3d(other.p4, other.p5, other.p6), tolerance);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public System.Boolean IsEqualTo(Teigha.DatabaseServices.Extents3d other)
    {
      Teigha.Geometry.Tolerance tolerance = Teigha.Geometry.Tolerance.Global;
      return this.IsEqualTo(other, tolerance);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static System.Boolean operator ==(
      Teigha.DatabaseServices.Extents3d a, Teigha.DatabaseServices.Extents3d b)
    {
      Teigha.Geometry.Tolerance tolerance = Teigha.Geometry.Tolerance.Global;
      return a.IsEqualTo(b, tolerance);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static System.Boolean operator !=(
      Teigha.DatabaseServices.Extents3d a, Teigha.DatabaseServices.Extents3d b)
    {
      return !a.IsEqualTo(b, Teigha.Geometry.Tolerance.Global);
    }
    /// <summary>
    /// Copies the corners as given, without checking that min is below max on each axis, so
    /// Set((0,0,0),(1,2,3)) gives MinPoint (0,0,0) and MaxPoint (1,2,3).
    /// </summary>
    public void Set(
      Teigha.Geometry.Point3d min, Teigha.Geometry.Point3d max)
    {
      this.p1 = min.x;
      this.p2 = min.y;
      this.p3 = min.z;
      this.p4 = max.x;
      this.p5 = max.y;
      this.p6 = max.z;
    }
    public string ToString(string format, System.IFormatProvider provider)
    {
      // Formats each corner with the given format and provider, then joins the two texts as
      // (min,max).
      return string.Format("({0},{1})", new object[] { new Teigha.Geometry.Point3d(this.p1, this.p2, this.p3).ToString(format, provider), new Teigha.Geometry.Point3d(this.p4, this.p5, this.p6).ToString(format, provider) });
    }
    public string ToString(System.IFormatProvider provider)
    {
      return string.Format(provider, "({0},{1})", new object[] { new Teigha.Geometry.Point3d(p1, p2, p3), new Teigha.Geometry.Point3d(p4, p5, p6) });
    }
    public override string ToString()
    {
      System.IFormatProvider provider = null;
      return ToString(provider);
    }
    public Teigha.Geometry.Point3d MaxPoint
    {
      get
      {
        return new Teigha.Geometry.Point3d(this.p4, this.p5, this.p6);
      }
    }
    public Teigha.Geometry.Point3d MinPoint
    {
      get
      {
        return new Teigha.Geometry.Point3d(this.p1, this.p2, this.p3);
      }
    }
  }
}
