using System;

namespace Teigha.DatabaseServices
{
    #region enum DisplaySilhoutteMode

    /// <summary>
    /// Display silhouette flags that define WorldDrawSubEntityTraits silhouettes are displayed on an object
    /// </summary>
    [Flags]
    public enum DisplaySilhouette
    {
        /// <summary>
        /// No silhouette
        /// </summary>
        NoSilhouette = 0x0,

        /// <summary>
        /// Display silhouette lines
        /// </summary>
        DisplayLines = 0x01,

        /// <summary>
        /// Display silhouette backdrop
        /// </summary>
        DisplayBackdrop = 0x02
    }

    #endregion
}
