using System.Collections.ObjectModel;

namespace Teigha.Geometry
{
  [Runtime.Wrapper("OdGePoint3dArray")]
  public partial class Point3dCollection : Collection<Point3d>
  {
  }
}
