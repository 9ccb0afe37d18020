using Teigha.Runtime;

namespace Teigha.Colors {
  /// <summary>
  /// 
  /// </summary>
  [Wrapper("OdCmTransparency::transparencyMethod")]
  public enum TransparencyMethod {
    /// <summary>
    /// Values mirror the wrapped native enum. ByLayer is zero, so a default-initialized value means
    /// ByLayer.
    /// </summary>
    ErrorValue = 3,
    ByAlpha = 2,
    ByBlock = 1,
    ByLayer = 0
  } // End enum TransparencyMethod
} // End namespace Teigha.Colors
