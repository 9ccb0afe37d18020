/*
 * Horizontal (0 to 5) and vertical (0 to 3) text alignment modes; zero, TextLeft or TextBase, is
 * each one's default.
 */
namespace Teigha.DatabaseServices
{
  [Runtime.WrapperAttribute("OdDb::TextHorzMode")]
  public enum TextHorizontalMode
  {
    TextLeft = 0,
    TextCenter = 1,
    TextRight = 2,
    TextAlign = 3,
    TextMid = 4,
    TextFit = 5
  }

  [Runtime.WrapperAttribute("OdDb::TextVertMode")]
  public enum TextVerticalMode
  {
    TextBase = 0,
    TextBottom = 1,
    TextVerticalMid = 2,
    TextTop = 3
  }
}
