using System;

namespace Teigha.DatabaseServices
{
    #region PlotStyleNameType enumeration

    /// <summary>
    /// Specifies the plot style name type
    /// </summary>
    [Runtime.WrapperAttribute("Qualenix::PlotStyleNameType")]
    public enum PlotStyleNameType
    {
        /// <summary>
        /// Use the plot style name of the layer
        /// </summary>
        PlotStyleNameByLayer,

        /// <summary>
        /// Use the plot style name for the block containing the given entity
        /// </summary>
        PlotStyleNameByBlock,

        /// <summary>
        /// Use the default plot style name of the dictionary
        /// </summary>
        PlotStyleNameIsDictionaryDefault,

        /// <summary>
        /// Use the plot style whose ID is given
        /// </summary>
        PlotStyleNameById
    }

    #endregion


    #region PlotStyleTableChangedEventArgs class

    /// <summary>
    /// Class that provides data for the PlotStyleTableChanged event.
    /// </summary>
    public class PlotStyleTableChangedEventArgs : EventArgs
    {
        #region Fields

        /// <summary>
        /// The name of the plot style table that was newly loaded
        /// </summary>
        private String newTable;

        /// <summary>
        /// The name of the plot style table prior to loading the new one
        /// </summary>
        private String prevTable;

        #endregion

        #region Properties

        /// <summary>
        /// The name of the plot style table that was newly loaded
        /// </summary>
        public String NewTable
        {
            get { return newTable; }
        }

        /// <summary>
        /// The name of the plot style table prior to loading the new one
        /// </summary>
        public String PrevTable
        {
            get { return prevTable; }
        }

        #endregion
    }

    #endregion

    public delegate void PlotStyleTableChangedEventHandler(object sender, PlotStyleTableChangedEventArgs e);
}
