/*
 * Multileader text enums for alignment, angle, attachment direction and attachment type, each
 * numbered from 0 without gaps.
 */
namespace Teigha.DatabaseServices
{
  [Runtime.WrapperAttribute("OdDbMLeaderStyle::TextAlignmentType")]
  public enum TextAlignmentType
  {
    LeftAlignment = 0,
    CenterAlignment = 1,
    RightAlignment = 2
  }

  [Runtime.WrapperAttribute("OdDbMLeaderStyle::TextAngleType")]
  public enum TextAngleType
  {
    /// <summary>
    /// InsertAngle is 0, so an unset angle type reads as InsertAngle.
    /// </summary>
    InsertAngle = 0,
    HorizontalAngle = 1,
    AlwaysRightReadingAngle = 2
  }

  [Runtime.WrapperAttribute("OdDbMLeaderStyle::TextAttachmentDirection")]
  public enum TextAttachmentDirection
  {
    AttachmentHorizontal = 0,
    AttachmentVertical = 1
  }

  /// <summary>
  /// Nine attachment positions are numbered 0 to 8 in declaration order; zero, AttachmentTopOfTop,
  /// is the default.
  /// </summary>
  [Runtime.WrapperAttribute("OdDbMLeaderStyle::TextAttachmentType")]
  public enum TextAttachmentType
  {
    AttachmentTopOfTop = 0,
    AttachmentMiddleOfTop = 1,
    AttachmentMiddle = 2,
    AttachmentMiddleOfBottom = 3,
    AttachmentBottomOfBottom = 4,
    AttachmentBottomLine = 5,
    AttachmentBottomOfTopLine = 6,
    AttachmentBottomOfTop = 7,
    AttachmentAllLine = 8
  }
}
