/*
 * Abstract hooks that draw a layout's paper, border and margins through a world draw, each taking
 * points and returning a bool.
 */
using Teigha.Geometry;
using Teigha.GraphicsInterface;

namespace Teigha.DatabaseServices
{
  public abstract partial class LayoutPaperPE
  {
    public abstract bool DrawPaper(Layout layout, WorldDraw worldDraw, Point3dCollection points);
    public abstract bool DrawBorder(Layout layout, WorldDraw worldDraw, Point3dCollection points);
    public abstract bool DrawMargins(Layout layout, WorldDraw worldDraw, Point3dCollection points);
  }
}
