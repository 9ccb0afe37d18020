using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
    #region RotatedDimType enumeration

    /// <summary>
    /// Specifies the dimension type and flow direction
    /// </summary>
    public enum RotatedDimType
    {
        /// <summary>
        /// Unknown type and flow direction
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Parallel type and flow direction
        /// </summary>
        Parallel = 1,

        /// <summary>
        /// Perpendicular type and flow direction
        /// </summary>
        Perpendicular = 2
    }

    #endregion
}
