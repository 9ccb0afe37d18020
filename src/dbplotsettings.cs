/*
 * Plot settings enums for standard scales, shade plot type and resolution, and plot area; PlotType
 * runs 0 to 5 with Display as the default.
 */
using Teigha.Core;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Declaration order is not numeric order: the inch-and-foot members take values from 0x12 to
  /// 0x21, partly out of sequence, and 0x1E has no member, so Enum.IsDefined rejects it.
  /// </summary>
  [Runtime.WrapperAttribute("OdDbPlotSettings::StdScaleType")]
  public enum StandardScaleType
  {
    ScaleToFit = 0x00,
    CustomScale = 0x01,
    Scale1To1 = 0x02,
    Scale1To2 = 0x03,
    Scale1To4 = 0x04,
    Scale1To8 = 0x05,
    Scale1To10 = 0x06,
    Scale1To16 = 0x07,
    Scale1To20 = 0x08,
    Scale1To30 = 0x09,
    Scale1To40 = 0x0A,
    Scale1To50 = 0x0B,
    Scale1To100 = 0x0C,
    Scale2To1 = 0x0D,
    Scale4To1 = 0x0E,
    Scale8To1 = 0x0F,
    Scale10To1 = 0x10,
    Scale100To1 = 0x11,
    Scale1To128inAnd1ft = 0x12,
    Scale1To64inchAnd1ft = 0x13,
    Scale1To32inchAnd1ft = 0x14,
    Scale1To16inchAnd1ft = 0x15,
    Scale1To8inchAnd1ft = 0x17,
    Scale1To4inchAnd1ft = 0x19,
    Scale3To16inchAnd1ft = 0x18,
    Scale3To8inchAnd1ft = 0x1A,
    Scale1To2inchAnd1ft = 0x1B,
    Scale3To4inchAnd1ft = 0x1C,
    Scale3To32inchAnd1ft = 0x16,
    Scale1ftAnd1ft = 0x21,
    Scale1inAnd1ft = 0x1D,
    Scale3inAnd1ft = 0x1F,
    Scale6inAnd1ft = 0x20
  }
  /// <summary>
  /// AsDisplayed is 0, so it is the default even though it is listed last.
  /// </summary>
  [Runtime.WrapperAttribute("OdDbPlotSettings::ShadePlotType")]
  public enum PlotSettingsShadePlotType
  {
    Wireframe = 1,
    Hidden = 2,
    Rendered = 3,
    VisualStyle = 4,
    RenderPreset = 5,
    AsDisplayed = 0
  }
  /// <summary>
  /// Likewise Draft, listed last, is 0 and the default; 1 to 5 rise from Preview to Custom.
  /// </summary>
  [Runtime.WrapperAttribute("OdDbPlotSettings::ShadePlotResLevel")]
  public enum ShadePlotResLevel
  {
    Preview = 1,
    Normal = 2,
    Presentation = 3,
    Maximum = 4,
    Custom = 5,
    Draft = 0
  }
  public enum PlotType
  {
    Display = 0,
    Extents = 1,
    Limits = 2,
    View = 3,
    Window = 4,
    Layout = 5
  }
}
