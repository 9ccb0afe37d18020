using Teigha.Core;

namespace Teigha.DatabaseServices
{
    #region TableBreakOptions enumeration

    public enum TableBreakOptions
    {
        /// <summary>
        /// Specifies no break options
        /// </summary>
        None = 0,

        /// <summary>
        /// Enable breaking
        /// bit 0
        /// </summary>
        EnableBreaking = 0x01,

        /// <summary>
        /// Repeat top labels
        /// bit 1
        /// </summary>
        RepeatTopLabels = 0x02,

        /// <summary>
        /// Repeat bottom labels
        /// bit 2
        /// </summary>
        RepeatBottomLabels = 0x04,

        /// <summary>
        /// Allow manual positions
        /// bit 3
        /// </summary>
        AllowManualPositions = 0x08,

        /// <summary>
        /// Allow manual heights
        /// bit 4
        /// </summary>
        AllowManualHeights = 0x010
    }

    #endregion


    #region TableBreakFlowDirection enumeration

    /// <summary>
    /// Defines the flow direction for table breaks
    /// </summary>
    public enum TableBreakFlowDirection
    {
        /// <summary>
        /// Left
        /// </summary>
        Left = 4,

        /// <summary>
        /// Down or up
        /// </summary>
        DownOrUp = 2,

        /// <summary>
        /// Right
        /// </summary>
        Right = 1
    }

    #endregion
}
