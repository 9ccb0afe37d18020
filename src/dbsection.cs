namespace Teigha.DatabaseServices
{
    #region OdDbSection::Height enumeration

    /// <summary>
    /// Specifies the height of the section
    /// </summary>
    [Runtime.WrapperAttribute("OdDbSection::Height")]
    public enum SectionHeight
    {
        HeightAboveSectionLine = 0x01,
        HeightBelowSectionLine = 0x02
    }


    #endregion


    #region OdDbSection::State enumeration

    /// <summary>
    /// Specifies the state of the section
    /// </summary>
    [Runtime.WrapperAttribute("OdDbSection::State")]
    public enum SectionState
    {
        Plane = 0x01,
        Boundary = 0x02,
        Volume = 0x04
    }

    #endregion


    #region OdDbSection::SubItem enumeration

    /// <summary>
    /// Specifies the section line component that was selected or snapped to
    /// </summary>
    [Runtime.WrapperAttribute("OdDbSection::SubItem")]
    public enum SectionSubItem
    {
        /// <summary> none selected - use OdDbSection::subItem() to find out</summary>
        SectionSubItemNone = 0x0,
        SectionLine = 0x1,
        SectionLineTop = 0x2,
        SectionLineBottom = 0x4,
        BackLine = 0x08,
        BackLineTop = 0x10,
        BackLineBottom = 0x20,
        VerticalLineTop = 0x40,
        VerticalLineBottom = 0x80
    }

    #endregion
}
