/*
 * Result and option enums for jig prompts; each option enum has a zero default, and only the point
 * options add further values.
 */
using Teigha.Core;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  public enum DrawResult
  {
    kCancel,
    kNoChange,
    kOk
  }

  public enum JigPromptStatus
  {
    kNormal,
    kNull,
    kKeyword,
    kNoOp,
    kCancel,
    kOther
  }

  public enum JigPromptStringOptions
  {
    kPromptDefault = 0,
  }

  public enum JigPromptDoubleOptions
  {
    kPromptDefault = 0,
  }

  public enum JigPromptIntegerOptions
  {
    kPromptDefault = 0,
  }

  public enum JigPromptNormalOptions
  {
    kPromptDefault = 0,
  }

  public enum JigPromptKeyWordOptions
  {
    kNoKeyWords = 0,
  }

  public enum JigPromptDistanceOptions
  {
    kPromptDefault = 0,
  }

  /// <summary>
  /// The nonzero members are separate bits, so 2 | 4 = 6 asks for both; with no Flags attribute,
  /// ToString of 6 prints the number.
  /// </summary>
  public enum JigPromptPointOptions
  {
    kPromptDefault = 0,
    kNoZOrDefaultZPointOptions = 2,
    kFreeSpacePointOptions = 4,
  }

}
