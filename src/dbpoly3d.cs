using Teigha.Core;

namespace Teigha.DatabaseServices
{
    #region Poly3dType enumeration

    /// <summary>
    /// 3d polyline type
    /// </summary>
    [Runtime.WrapperAttribute("OdDb::Poly3dType")]
    public enum Poly3dType
    {
        /// <summary>
        /// Basic straight line
        /// </summary>
        SimplePoly = 0,

        /// <summary>
        /// Vertex has bezier arcs
        /// </summary>
        QuadSplinePoly = 1,

        /// <summary>
        /// Vertex has 3rd degree bezier arcs
        /// </summary>
        CubicSplinePoly = 2
    }

    #endregion

    #region Vertex3dType enumeration

    /// <summary>
    /// 3d polyline vertex constrol mode
    /// </summary>
    public enum Vertex3dType
    {
        /// <summary>
        /// Polyline follows path exactly
        /// </summary>
        SimpleVertex = 0,
        
        /// <summary>
        /// Path is propagated along the normalized direction
        /// of two adjacent control points
        /// </summary>
        ControlVertex = 1,
        
        /// <summary>
        /// Path is passed along non deterministic curve.
        /// All the points must be passed. Fit curve
        /// is determent by cord length.
        /// I.e. big chord means curve is more free.
        /// </summary>
        FitVertex = 2
    }

    #endregion
}
