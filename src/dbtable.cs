/*
 * Table enums for cell and row kinds, update and copy options, fill options, hit tests and units.
 * Several are bit values without a Flags attribute, so callers combine them with |, and ToString
 * of a combination prints a number.
 */
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  public enum TableCellType
  {
    UnknownCell = 0,
    TextCell = 1,
    BlockCell = 2,
    MultipleContentCell = 3
  }

  public enum RowType
  {
    UnknownRow = 0,        // Unknown
    DataRow = 1,           // Data row
    TitleRow = 2,          // Title row
    /// <summary>
    /// Row types are single bits 1, 2 and 4, so a mask such as DataRow | HeaderRow = 5 can hold
    /// more than one kind.
    /// </summary>
    HeaderRow = 4          // Header row
  }
  public enum UpdateAction
  {
    None = 0,      // none
    Ignore = 1,    // ignore changes
    UpdateRequired = 2 // update associated content
  }

  /// <summary>
  /// Each nonzero member is its own bit from 0x1 to 0x2000000; e.g. SkipValue | SkipFormat = 0x204.
  /// </summary>
  public enum TableCopyOptions
  {
    None = 0,
    ExpandOrContractTable = 0x1,
    SkipContent = 0x2,
    SkipValue = 0x4,
    SkipField = 0x8,
    SkipFormula = 0x10,
    SkipBlock = 0x20,
    SkipDataLink = 0x40,
    SkipLabelCell = 0x80,
    SkipDataCell = 0x100,
    SkipFormat = 0x200,
    SkipCellStyle = 0x400,
    ConvertFormatToOverrides = 0x800,
    SkipCellState = 0x1000,
    SkipContentFormat = 0x2000,
    SkipDissimilarContentFormat = 0x4000,
    SkipGeometry = 0x8000,
    SkipMerges = 0x10000,
    FillTarget = 0x20000,
    OverwriteReadOnlyContent = 0x40000,
    OverwriteReadOnlyFormat = 0x80000,
    OverwriteContentModifiedAfterUpdate = 0x100000,
    OverwriteFormatModifiedAfterUpdate = 0x200000,
    OnlyContentModifiedAfterUpdate = 0x400000,
    OnlyFormatModifiedAfterUpdate = 0x800000,
    TableCopyRowHeight = 0x1000000,
    TableCopyColumnWidth = 0x2000000
  }

  public enum TableFillOptions
  {
    None = 0,
    Row = 0x1,
    Reverse = 0x2,
    GenerateSeries = 0x4,
    CopyContent = 0x8,
    CopyFormat = 0x10,
    OverwriteReadOnlyContent = 0x20,
    OverwriteReadOnlyFormat = 0x40
  }

  public enum TableHitTestType
  {
    None = 0,
    Cell = 1
  }

  public enum UnitType
  {
    Unitless = 0,
    Distance = 0x1,
    Angle = 0x2,
    Area = 0x4,
    Volume = 0x8,
    Currency = 0x10,
    Percentage = 0x20,
    /// <summary>
    /// AngleNotTransformed sits far above the unit bits, so Angle | AngleNotTransformed = 0x10002
    /// keeps both.
    /// </summary>
    AngleNotTransformed = 0x10000
  }

  /// <summary>
  /// Bits start at 0x20000 and do not match TableCopyOptions: SkipFormat is 0x20000 here but 0x200
  /// there, so never cast one to the other.
  /// </summary>
  public enum UpdateOption
  {
    None = 0,
    SkipFormat = 0x20000,
    UpdateRowHeight = 0x40000,
    UpdateColumnWidth = 0x80000,
    AllowSourceUpdate = 0x100000,
    ForceFullSourceUpdate = 0x200000,
    OverwriteContentModifiedAfterUpdate = 0x400000,
    OverwriteFormatModifiedAfterUpdate = 0x800000,
    ForPreview = 0x1000000,
    IncludeXrefs = 0x2000000
  }
}
