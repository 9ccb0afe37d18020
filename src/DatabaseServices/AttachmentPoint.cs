/*
 * Names text attachment positions by vertical row and horizontal placement. The values cover 1 to
 * 24 with no gaps but are listed out of numeric order, so the declaration order carries no
 * meaning.
 */
namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public enum AttachmentPoint {
    BaseLeft    = 10,
    BaseFit     = 17,
    BaseCenter  = 11,
    BaseAlign   = 13,
    TopRight    = 3,
    TopMid      = 24,
    TopLeft     = 1,
    TopFit      = 20,
    TopCenter   = 2,
    TopAlign    = 16,
    MiddleRight = 6,
    MiddleMid   = 23,
    MiddleLeft  = 4,
    MiddleFit   = 19,
    MiddleCenter= 5,
    MiddleAlign = 15,
    BottomRight = 9,
    BottomMid   = 22,
    BottomLeft  = 7,
    BottomFit   = 18,
    BottomCenter= 8,
    BottomAlign = 14,
    BaseRight   = 12,
    BaseMid     = 21,
  } // End enum AttachmentPoint
} // End namespace Teigha.DatabaseServices
