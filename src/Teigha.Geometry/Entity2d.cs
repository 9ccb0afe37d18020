using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGeEntity2d")]
  public abstract partial class Entity2d : RXObject
  {
  }
}
