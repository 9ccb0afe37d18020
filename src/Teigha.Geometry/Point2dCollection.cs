using System.Collections.ObjectModel;

namespace Teigha.Geometry
{
  [Runtime.Wrapper("OdGePoint2dArray")]
  public partial class Point2dCollection : Collection<Point2d>
  {
  }
}
