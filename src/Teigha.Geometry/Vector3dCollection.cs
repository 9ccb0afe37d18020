using System.Collections.ObjectModel;

namespace Teigha.Geometry
{
  [Runtime.Wrapper("OdGeVector3dArray")]
  public partial class Vector3dCollection : Collection<Vector3d>
  {
  }
}
