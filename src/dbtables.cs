using System;

namespace Teigha.DatabaseServices
{
    #region AcDb::TableStyleFlags enumeration

    /// <summary>
    /// Defines flags for table style
    /// </summary>
    [Flags]
    [Runtime.WrapperAttribute("AcDb::TableStyleFlags")]
    public enum TableStyleFlags
    {
        /// <summary>
        /// Bit 0
        /// </summary>
        HorizontalInsideLineFirst = 0x01,

        /// <summary>
        /// Bit 1
        /// </summary>
        HorizontalInsideLineSecond = 0x02,

        /// <summary>
        /// Bit 2
        /// </summary>
        HorizontalInsideLineThird = 0x04,

        /// <summary>
        /// Bit 3
        /// </summary>
        TableStyleModified = 0x08
    }

    #endregion

    #region TableEnumeratorOption enumeration

    /// <summary>
    /// Defines the option of the CellIterator
    /// </summary>
    public enum TableEnumeratorOption
    {
        /// <summary>
        /// Specifies no options.
        /// </summary>
        None = 0,

        /// <summary>
        /// Iterate the rows of a table cells first.
        /// </summary>
        IterateRows = 0x2,

        /// <summary>
        /// Iterate the columns of a table cells first.
        /// </summary>
        IterateColumns = 0x4,

        /// <summary>
        /// Iterate only selected cells.
        /// </summary>
        IterateSelection = 0x1,

        /// <summary>
        /// Skip read-only cell content.
        /// </summary>
        SkipReadOnlyContent = 0x10,

        /// <summary>
        /// Skip read-only cell format.
        /// </summary>
        SkipReadOnlyFormat = 0x20,

        /// <summary>
        /// Skip merged cells.
        /// </summary>
        SkipMerged = 0x40
    }

    #endregion

    #region RotationAngle enumeration

    /// <summary>
    /// Defines the angle of a table cell text
    /// </summary>
    public enum RotationAngle
    {
        /// <summary>
        /// Angle is unknown
        /// </summary>
        DegreesUnknown = -1,

        /// <summary>
        /// No rotation
        /// </summary>
        Degrees000,

        /// <summary>
        /// Rotated at 90 degrees
        /// </summary>
        Degrees090,

        /// <summary>
        /// Rotated at 180 degrees
        /// </summary>
        Degrees180,

        /// <summary>
        /// Rotated at 270 degrees
        /// </summary>
        Degrees270
    }

    #endregion

    #region SelectType enumeration

    /// <summary>
    /// Defines the logic of the selection
    /// </summary>
    public enum SelectType
    {
        /// <summary>
        /// Selects cells within the window that defines the chosen part of the table.
        /// </summary>
        Window = 1,

        /// <summary>
        /// Selects cells within and crossing the window that defines the chosen part of the table.
        /// </summary>
        Crossing
    }

    #endregion

    #region TableStyleOverride enumeration

    /// <summary>
    /// Defines cell style properties that can be overridden
    /// </summary>
    public enum TableStyleOverride
    {
        /// <summary>
        /// Flow direction
        /// </summary>
        FlowDirection = 3,

        /// <summary>
        /// Title row suppression
        /// </summary>
        TitleSuppressed = 1,

        /// <summary>
        /// Header Row suppression
        /// </summary>
        HeaderSuppressed = 2,

        /// <summary>
        /// Horizontal cell margin
        /// </summary>
        HorizontalCellMargin = 4,

        /// <summary>
        /// Vertical cell margin
        /// </summary>
        VerticalCellMargin = 5,

        #region Color and Fill

        /// <summary>
        /// Color of title row
        /// </summary>
        TitleRowColor = 6,

        /// <summary>
        /// Color of header row
        /// </summary>
        HeaderRowColor = 7,

        /// <summary>
        /// Color of data row
        /// </summary>
        DataRowColor = 8,

        /// <summary>
        /// Fill none for title row (false/true)
        /// </summary>
        TitleRowFillNone = 9,

        /// <summary>
        /// Fill none for header row (false/true)
        /// </summary>
        HeaderRowFillNone = 10,

        /// <summary>
        /// Fill none for data row (false/true)
        /// </summary>
        DataRowFillNone = 11,

        /// <summary>
        /// Fill color for title row
        /// </summary>
        TitleRowFillColor = 12,

        /// <summary>
        /// Fill color for header row
        /// </summary>
        HeaderRowFillColor = 13,

        /// <summary>
        /// Fill color for data row
        /// </summary>
        DataRowFillColor = 14,

        #endregion

        #region Alignment

        /// <summary>
        /// Alignment for title row
        /// </summary>
        TitleRowAlignment = 15,

        /// <summary>
        /// Alignment for header row
        /// </summary>
        HeaderRowAlignment = 16,

        /// <summary>
        /// Alignment for data row
        /// </summary>
        DataRowAlignment = 17,

        /// <summary>
        /// Alignmnet for cell
        /// </summary>
        CellAlignment = 130,

        #endregion

        #region Text

        /// <summary>
        /// Text style for title row
        /// </summary>
        TitleRowTextStyle = 18,

        /// <summary>
        /// Text style for header row
        /// </summary>
        HeaderRowTextStyle = 19,

        /// <summary>
        /// Text style for data row
        /// </summary>
        DataRowTextStyle = 20,

        /// <summary>
        /// Text size for title row
        /// </summary>
        TitleRowTextHeight = 21,

        /// <summary>
        /// Text size for header row
        /// </summary>
        HeaderRowTextHeight = 22,

        /// <summary>
        /// Text size for data row
        /// </summary>
        DataRowTextHeight = 23,

        /// <summary>
        /// Content color for cell
        /// </summary>
        CellContentColor = 133,

        /// <summary>
        /// Text style for cell
        /// </summary>
        CellTextStyle = 134,

        /// <summary>
        /// Text Height for cell
        /// </summary>
        CellTextHeight = 135,

        #endregion

        #region Data Type

        /// <summary>
        /// Title row data type
        /// </summary>
        TitleRowDataType = 24,

        /// <summary>
        /// Header row data type
        /// </summary>
        HeaderRowDataType = 25,

        /// <summary>
        /// Data row data type
        /// </summary>
        DataRowDataType = 26,

        /// <summary>
        /// Cell content data type
        /// </summary>
        CellDataType = 148,

        #endregion

        #region Border

        /// <summary>
        /// Color of horizontal top lines for title row
        /// </summary>
        TitleHorizontalTopColor = 40,

        /// <summary>
        /// Color of horizontal inside lines for title row
        /// </summary>
        TitleHorizontalInsideColor = 41,

        /// <summary>
        /// Color of horizontal bottom lines for title row
        /// </summary>
        TitleHorizontalBottomColor = 42,

        /// <summary>
        /// Color of vertical left lines for title row
        /// </summary>
        TitleVerticalLeftColor = 43,

        /// <summary>
        /// Color of vertical inside lines for title row
        /// </summary>
        TitleVerticalInsideColor = 44,

        /// <summary>
        /// Color of vertical right lines for title row
        /// </summary>
        TitleVerticalRightColor = 45,

        /// <summary>
        /// Color of horizontal top lines for header row
        /// </summary>
        HeaderHorizontalTopColor = 46,

        /// <summary>
        /// Color of horizontal inside lines for header row
        /// </summary>
        HeaderHorizontalInsideColor = 47,

        /// <summary>
        /// Color of horizontal bottom lines for header row
        /// </summary>
        HeaderHorizontalBottomColor = 48,

        /// <summary>
        /// Color of vertical left lines for header row
        /// </summary>
        HeaderVerticalLeftColor = 49,

        /// <summary>
        /// Color of vertical inside lines for header row
        /// </summary>
        HeaderVerticalInsideColor = 50,

        /// <summary>
        /// Color of vertical right lines for header row
        /// </summary>
        HeaderVerticalRightColor = 51,

        /// <summary>
        /// Color of horizontal top lines for data row
        /// </summary>
        DataHorizontalTopColor = 52,

        /// <summary>
        /// Color of horizontal inside lines for data row
        /// </summary>
        DataHorizontalInsideColor = 53,

        /// <summary>
        /// Color of horizontal bottom lines for data row
        /// </summary>
        DataHorizontalBottomColor = 54,

        /// <summary>
        /// Color of vertical left lines for data row
        /// </summary>
        DataVerticalLeftColor = 55,

        /// <summary>
        /// Color of vertical inside lines for data row
        /// </summary>
        DataVerticalInsideColor = 56,

        /// <summary>
        /// Color of vertical right lines for data row
        /// </summary>
        DataVerticalRightColor = 57,

        /// <summary>
        /// Width of border for title row
        /// </summary>
        TitleHorizontalTopLineWeight = 70,

        /// <summary>
        /// Width of border for title row
        /// </summary>
        TitleHorizontalInsideLineWeight = 71,

        /// <summary>
        /// Width of border for title row
        /// </summary>
        TitleHorizontalBottomLineWeight = 72,

        /// <summary>
        /// Width of border for title row
        /// </summary>
        TitleVerticalLeftLineWeight = 73,

        /// <summary>
        /// Width of border for title row
        /// </summary>
        TitleVerticalInsideLineWeight = 74,

        /// <summary>
        /// Width of border for title row
        /// </summary>
        TitleVerticalRightLineWeight = 75,

        /// <summary>
        /// Width of border for header row
        /// </summary>
        HeaderHorizontalTopLineWeight = 76,

        /// <summary>
        /// Width of border for header row
        /// </summary>
        HeaderHorizontalInsideLineWeight = 77,

        /// <summary>
        /// Width of border for header row
        /// </summary>
        HeaderHorizontalBottomLineWeight = 78,

        /// <summary>
        /// Width of border for header row
        /// </summary>
        HeaderVerticalLeftLineWeight = 79,

        /// <summary>
        /// Width of border for header row
        /// </summary>
        HeaderVerticalInsideLineWeight = 80,

        /// <summary>
        /// Width of border for header row
        /// </summary>
        HeaderVerticalRightLineWeight = 81,

        /// <summary>
        /// Width of border for data row
        /// </summary>
        DataHorizontalTopLineWeight = 82,

        /// <summary>
        /// Width of border for data row
        /// </summary>
        DataHorizontalInsideLineWeight = 83,

        /// <summary>
        /// Width of border for data row
        /// </summary>
        DataHorizontalBottomLineWeight = 84,

        /// <summary>
        /// Width of border for data row
        /// </summary>
        DataVerticalLeftLineWeight = 85,

        /// <summary>
        /// Width of border for data row
        /// </summary>
        DataVerticalInsideLineWeight = 86,

        /// <summary>
        /// Width of border for data row
        /// </summary>
        DataVerticalRightLineWeight = 87,

        /// <summary>
        /// Visibility of horizontal borders for title row
        /// </summary>
        TitleHorizontalTopVisibility = 100,

        /// <summary>
        /// Visibility of horizontal borders for title row
        /// </summary>
        TitleHorizontalInsideVisibility = 101,

        /// <summary>
        /// Visibility of horizontal borders for title row
        /// </summary>
        TitleHorizontalBottomVisibility = 102,

        /// <summary>
        /// Visibility of vertical borders for title row
        /// </summary>
        TitleVerticalLeftVisibility = 103,

        /// <summary>
        /// Visibility of vertical borders for title row
        /// </summary>
        TitleVerticalInsideVisibility = 104,

        /// <summary>
        /// Visibility of vertical borders for title row
        /// </summary>
        TitleVerticalRightVisibility = 105,

        /// <summary>
        /// Visibility of horizontal borders for header row
        /// </summary>
        HeaderHorizontalTopVisibility = 106,

        /// <summary>
        /// Visibility of horizontal borders for header row
        /// </summary>
        HeaderHorizontalInsideVisibility = 107,

        /// <summary>
        /// Visibility of horizontal borders for header row
        /// </summary>
        HeaderHorizontalBottomVisibility = 108,

        /// <summary>
        /// Visibility of vertical borders for header row
        /// </summary>
        HeaderVerticalLeftVisibility = 109,

        /// <summary>
        /// Visibility of vertical borders for header row
        /// </summary>
        HeaderVerticalInsideVisibility = 110,

        /// <summary>
        /// Visibility of vertical borders for header row
        /// </summary>
        HeaderVerticalRightVisibility = 111,

        /// <summary>
        /// Visibility of horizontal borders for data row
        /// </summary>
        DataHorizontalTopVisibility = 112,

        /// <summary>
        /// Visibility of horizontal borders for data row
        /// </summary>
        DataHorizontalInsideVisibility = 113,

        /// <summary>
        /// Visibility of horizontal borders for data row
        /// </summary>
        DataHorizontalBottomVisibility = 114,

        /// <summary>
        /// Visibility of vertical borders for data row
        /// </summary>
        DataVerticalLeftVisibility = 115,

        /// <summary>
        /// Visibility of vertical borders for data row
        /// </summary>
        DataVerticalInsideVisibility = 116,

        /// <summary>
        /// Visibility of vertical borders for data row
        /// </summary>
        DataVerticalRightVisibility = 117,

        #endregion

        #region Cell Style Override

        /// <summary>
        /// Background color of cell
        /// </summary>
        CellBackgroundColor = 132,

        /// <summary>
        /// Background fill none property of cell (false/true)
        /// </summary>
        CellBackgroundFillNone = 131,

        /// <summary>
        /// Visibility of cell border
        /// </summary>
        CellTopVisibility = 144,

        /// <summary>
        /// Visibility of cell border
        /// </summary>
        CellRightVisibility = 145,

        /// <summary>
        /// Visibility of cell border
        /// </summary>
        CellBottomVisibility = 146,

        /// <summary>
        /// Visibility of cell border
        /// </summary>
        CellLeftVisibility = 147,

        /// <summary>
        /// Line weight of cell border
        /// </summary>
        CellTopGridLineWeight = 140,

        /// <summary>
        /// Line weight of cell border
        /// </summary>
        CellRightGridLineWeight = 141,

        /// <summary>
        /// Line weight of cell border
        /// </summary>
        CellBottomGridLineWeight = 142,

        /// <summary>
        /// Line weight of cell border
        /// </summary>
        CellLeftGridLineWeight = 143,

        /// <summary>
        /// Color of cell border
        /// </summary>
        CellTopGridColor = 136,

        /// <summary>
        /// Color of cell border
        /// </summary>
        CellRightGridColor = 137,

        /// <summary>
        /// Color of cell border
        /// </summary>
        CellBottomGridColor = 138,

        /// <summary>
        /// Color of cell border
        /// </summary>
        CellLeftGridColor = 139

        #endregion
    }
    #endregion
}
