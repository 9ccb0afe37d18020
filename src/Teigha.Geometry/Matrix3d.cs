namespace Teigha.Geometry
{
  [Runtime.Wrapper("OdGeMatrix3d")]
  public partial struct Matrix3d
  {
  }
}
