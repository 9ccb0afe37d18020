/*
 * Abstract viewport draw whose subclasses supply the viewport, a sequence number, viewport id
 * validation and the viewport geometry to draw with.
 */
using System;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiViewportDraw")]
  public abstract partial class ViewportDraw : CommonDraw
  {
    protected internal ViewportDraw(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public abstract Viewport Viewport { get; }
    public abstract int SequenceNumber { get; }
    public abstract bool IsValidId(IntPtr viewportId);
    public abstract ViewportGeometry Geometry { get; }
  }
}
