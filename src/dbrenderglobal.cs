/*
 * View render modes; 1 has no member, so Wireframe is 2, unlike ViewTableRecordRenderMode where it
 * is 1.
 */
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  [Runtime.WrapperAttribute("OdGsView::RenderMode")]
  public enum RenderMode
  {
    Optimized2D = 0,
    Wireframe = 2,
    HiddenLine = 3,
    FlatShaded = 4,
    GouraudShaded = 5,
    FlatShadedWithWireframe = 6,
    GouraudShadedWithWireframe = 7
  }
}
