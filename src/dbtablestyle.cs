namespace Teigha.DatabaseServices
{
    #region CellType enum

    /// <summary>
    /// Specify the cell type
    /// </summary>
    public enum CellType
    {
        /// <summary>
        /// Cell is unknown
        /// </summary>
        UnknownCell = 0,

        /// <summary>
        /// Cell has text
        /// </summary>
        TextCell = 1,

        /// <summary>
        /// Cell has a block
        /// </summary>
        BlockCell = 2,

        /// <summary>
        /// Cell has multiple content
        /// </summary>
        MultipleContentCell = 3
    }

    #endregion


    #region FlowDirection enum

    /// <summary>
    /// Specify the flow direction of a table
    /// </summary>
    public enum FlowDirection
    {
        /// <summary>
        /// Flow direction is unknown
        /// </summary>
        kUnknownFlow = -1,
        /// <summary>
        /// For horizontal flows, 0x02 means right to left and 0x01 adds attachment middle, so
        /// kRightToLeftAttachmentMiddle is 0x02 | 0x01 = 0x03. 0x10 is set only in the vertical
        /// flows. kUnknownFlow is -1, which has every bit set, so any bit test on it succeeds.
        /// </summary>
        kLeftToRight = 0x00,
        kLeftToRightAttachmentMiddle = 0x01,
        kRightToLeft = 0x02,
        kRightToLeftAttachmentMiddle = 0x03,
        kBottomToTop = 0x10,
        kTopToBottom = 0x11
    }

    #endregion
}
