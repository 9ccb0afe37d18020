using Teigha.Runtime;

namespace Teigha.Colors {
  /// <summary>
  /// 
  /// </summary>
  [Wrapper("OdCmEntityColor::ColorMethod")]
  public enum ColorMethod {
    /// <summary>
    /// Values must match the wrapped native enum exactly. Members count down from None, so never
    /// renumber them.
    /// </summary>
    None = 200,
    LayerFrozen = 199,
    LayerOff = 198,
    Foreground = 197,
    ByPen = 196,
    ByAci = 195,
    ByColor = 194,
    ByBlock = 193,
    ByLayer = 192
  } // End enum ColorMethod
} // End namespace Teigha.Colors
