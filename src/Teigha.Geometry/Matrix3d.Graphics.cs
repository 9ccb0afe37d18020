namespace Teigha.Geometry
{
  public partial struct Matrix3d
  {
    // Shell until the geometry area's Matrix3d (with its entries) is on main: no job here reads the entries.
    internal unsafe Matrix3d(OdGeMatrix3d* matrix)
    {
    }
  }
}
