namespace Teigha.DatabaseServices
{
    #region Poly2dType enumeration

    /// <summary>
    /// 2d polyline type
    /// </summary>
    [Runtime.WrapperAttribute("OdDb::Poly2dType")]
    public enum Poly2dType
    {
        /// <summary>
        /// Basic straight line</summary>
        SimplePoly = 0,
        
        /// <summary>Vertex has circular arcs</summary>
        FitCurvePoly = 1,
        
        /// <summary>Vertex has bezier arcs</summary>
        QuadSplinePoly = 2,

        /// <summary>Vertex has 3rd degree bezier arcs</summary>
        CubicSplinePoly = 3
    }

    #endregion
}
