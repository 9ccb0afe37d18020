namespace Teigha.Geometry
{
  public partial class Vector3dCollection
  {
  }
}
