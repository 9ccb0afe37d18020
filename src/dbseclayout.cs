using Teigha.Core;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Specifies the display state of an underlying object in a DWF file.
  /// </summary>
  [Runtime.WrapperAttribute("OdUnderlayLayer::State")]
  public enum UnderlayLayerState
  {
    /// <summary>Layer or object is hidden</summary>
    Off = 0x0,
    /// <summary>Layer is visible</summary>
    On = 0x1
  }
}
