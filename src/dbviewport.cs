/*
 * Viewport shade plot types and standard scales; ShadePlotType has the same names and values as
 * PlotSettingsShadePlotType, with AsDisplayed, 0, as the default.
 */
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  [Runtime.WrapperAttribute("OdDbViewport::ShadePlotType")]
  public enum ShadePlotType
  {
    Wireframe = 1,
    Hidden = 2,
    Rendered = 3,
    VisualStyle = 4,
    RenderPreset = 5,
    AsDisplayed = 0
  }

  /// <summary>
  /// Scales run 0 to 32 without gaps, numbered differently from StandardScaleType: StdScale1To1 is
  /// 16 here and Scale1To1 is 0x02 there, so convert by name.
  /// </summary>
  public enum StdScaleType
  {
    ScaleToFit = 0,
    StdScale1To128InchIs1ft = 1,
    StdScale1To64InchIs1ft = 2,
    StdScale1To32InchIs1ft = 3,
    StdScale1To16InchIs1ft = 4,
    StdScale3To32InchIs1ft = 5,
    StdScale1To8InchIs1ft = 6,
    StdScale3To16InchIs1ft = 7,
    StdScale1To4InchIs1ft = 8,
    StdScale3To8InchIs1ft = 9,
    StdScale1To2InchIs1ft = 10,
    StdScale3To4InchIs1ft = 11,
    StdScale1InchIs1ft = 12,
    StdScale3InchIs1ft = 13,
    StdScale6InchIs1ft = 14,
    StdScale1ftIs1ft = 15,
    StdScale1To1 = 16,
    StdScale1To2 = 17,
    StdScale1To4 = 18,
    StdScale1To8 = 19,
    StdScale1To10 = 20,
    StdScale1To16 = 21,
    StdScale1To20 = 22,
    StdScale1To30 = 23,
    StdScale1To40 = 24,
    StdScale1To50 = 25,
    StdScale1To100 = 26,
    StdScale2To1 = 27,
    StdScale4To1 = 28,
    StdScale8To1 = 29,
    StdScale10To1 = 30,
    StdScale100To1 = 31,
    StdScale1000To1 = 32
  }
}
