using Teigha.Core;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
  /// <summary>
  /// Attenuation types for lights.
  /// </summary>
  public enum AttenuationType
  {
    /// <summary>
    /// Light does not attenuate.
    /// </summary>
    None = 0,

    /// <summary>
    /// Light attenuates according to an inverse linear function with respect to distance.
    /// </summary>
    InverseLinear = 1,

    /// <summary>
    /// Light attenuates according to an inverse squared function with respect to distance.
    /// </summary>
    InverseSquare = 2
  }
}
