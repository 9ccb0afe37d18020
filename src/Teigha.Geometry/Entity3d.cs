using Teigha.Runtime;

namespace Teigha.Geometry
{
  [Wrapper("OdGeEntity3d")]
  public abstract partial class Entity3d : RXObject
  {
  }
}
