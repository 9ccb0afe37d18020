using Teigha.Core;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    #region PolyMeshType enumeration

    /// <summary>
    /// Polygon mesh type
    /// </summary>
    [Runtime.WrapperAttribute("OdDb::PolyMeshType")]
    public enum PolyMeshType
    {
        /// <summary>
        /// Faces are defined by simple vertices
        /// </summary>
        SimpleMesh = 0,

        /// <summary>
        /// Faces are poor natured quad surface
        /// </summary>
        QuadSurfaceMesh = 5,

        /// <summary>
        /// Faces are poor natured cubic surface
        /// </summary>
        CubicSurfaceMesh = 6,

        /// <summary>
        /// Faces are poor natured bezier arc surface
        /// </summary>
        BezierSurfaceMesh = 8
    }

    #endregion
}
