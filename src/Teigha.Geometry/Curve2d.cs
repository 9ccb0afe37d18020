using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGeCurve2d")]
  public abstract partial class Curve2d : Entity2d
  {
  }
}
