/*
 * Enumerates 2D vertex kinds, numbered 0 to 3 by order, so an unset value reads as SimpleVertex.
 */
using Teigha.Core;
using Teigha.Runtime;
using Teigha.GraphicsInterface;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  [Runtime.WrapperAttribute("OdDb::Vertex2dType")]
  public enum Vertex2dType
  {
    SimpleVertex,
    SplineControlVertex,
    SplineFitVertex,
    CurveFitVertex
  }
}
