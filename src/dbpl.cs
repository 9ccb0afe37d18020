namespace Teigha.DatabaseServices
{
    #region PlotConstants enum

    /// <summary>
    /// Specify the PlotSettings state
    /// </summary>
    public enum PlotConstants
    {
        /// <summary>
        /// Use the UCS setting in effect when the plot settings were created
        /// </summary>
        kUseSettingInEffectWhenPlotSettingsWereCreated,

        /// <summary>
        /// Sets the current UCS to WCS when the plot occurs
        /// </summary>
        kSetCurrentUCSToWorldUCS,

        /// <summary>
        /// Sets the current UCS viewport to that of plotting when the plot occurs
        /// </summary>
        kSetCurrentUCSToPlotSettingsUCS,

        /// <summary>
        /// Uses the current UCS when the plot occurs
        /// </summary>
        kCurrentUCS
    }

    #endregion
}
