namespace Teigha.DatabaseServices
{
    #region OdDbPolyline::SegType enumeration

    /// <summary>
    /// 2d polyline vertex type
    /// </summary>
    [Runtime.WrapperAttribute("OdDbPolyline::SegType")]
    public enum SegmentType
    {
        /// <summary>
        /// Straight line
        /// </summary>
        Line = 0,
        
        /// <summary>
        /// Arc is defined by 3 vertexes
        /// </summary>
        Arc = 1,
        
        /// <summary>
        /// Degenerative segment described by
        /// two coincident points of single point
        /// </summary>
        Coincident = 2,
        
        /// <summary>
        /// Segment is single point
        /// </summary>
        Point = 3,
        
        /// <summary>
        /// Empty segment
        /// </summary>
        Empty = 4
    }

    #endregion
}
