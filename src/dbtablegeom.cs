/*
 * Render modes numbered 0 to 6 by order, so Wireframe is 1 here but 2 in RenderMode; map between
 * them by name.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Runtime.WrapperAttribute("OdDb::RenderMode")]
  public enum ViewTableRecordRenderMode
  {
    Optimized2D,
    Wireframe,
    HiddenLine,
    FlatShaded,
    GouraudShaded,
    FlatShadedWithWireframe,
    GouraudShadedWithWireframe
  }
}
