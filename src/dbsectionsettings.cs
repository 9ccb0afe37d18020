using System;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
    #region OdDbSectionSettings::Geometry enumeration

    /// <summary>
    /// Specifies geometry settings for a section
    /// </summary>
    [Flags]
    [Runtime.WrapperAttribute("OdDbSectionSettings::Geometry")]
    public enum SectionGeometry
    {
        /// <summary>
        /// Bit 0
        /// </summary>
        IntersectionBoundary = 0x0001,

        /// <summary>
        /// Bit 1
        /// </summary>
        IntersectionFill = 0x0002,

        /// <summary>
        /// Bit 2
        /// </summary>
        BackgroundGeometry = 0x0004,

        /// <summary>
        /// Bit 3
        /// </summary>
        ForegroundGeometry = 0x0008,

        /// <summary>
        /// Bit 4
        /// </summary>
        CurveTangencyLines = 0x0010
    }

    #endregion


    #region OdDbSectionSettings::Generation enumeration

    /// <summary>
    /// Specifies the generation settings for the section
    /// </summary>
    [Flags]
    [Runtime.WrapperAttribute("OdDbSectionSettings::Generation")]
    public enum SectionGeneration
    {
        /// <summary>
        /// Bit 0
        /// </summary>
        SourceAllObjects = 0x001,

        /// <summary>
        /// Bit 1
        /// </summary>
        SourceSelectedObjects = 0x002,

        /// <summary>
        /// Bit 4
        /// </summary>
        DestinationNewBlock = 0x010,

        /// <summary>
        /// Bit 5
        /// </summary>
        DestinationReplaceBlock = 0x020,

        /// <summary>
        /// Bit 6
        /// </summary>
        DestinationFile = 0x040
    }

    #endregion


    #region OdDbSectionSettings::SectionType enumeration

    /// <summary>
    /// Specifies the section type
    /// </summary>
    [Flags]
    [Runtime.WrapperAttribute("OdDbSectionSettings::SectionType")]
    public enum SectionType
    {
        /// <summary>
        /// Bit 0
        /// </summary>
        LiveSection = 0x01,

        /// <summary>
        /// Bit 1
        /// </summary>
        Section2d = 0x02,

        /// <summary>
        /// Bit 2 
        /// </summary>
        Section3d = 0x04
    }

    #endregion
}
