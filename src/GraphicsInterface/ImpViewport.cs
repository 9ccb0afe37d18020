/*
 * Each property makes a new native call on every read and keeps no values in the wrapper.
 */
using System;

namespace Teigha.GraphicsInterface
{
  /// <summary>
  /// The viewport of a native viewport draw: its viewing values come from the native viewport.
  /// </summary>
  internal sealed unsafe partial class ImpViewport : Viewport
  {
    public ImpViewport(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public override bool IsPerspective { get { return Module1.GiViewportIsPerspective(GetImpObj()); } }
    /// <summary>
    /// Widens the native viewport id into a pointer-sized value.
    /// </summary>
    public override IntPtr ViewportId { get { return new IntPtr(Module1.GiViewportViewportId(GetImpObj())); } }
    public override int AcadWindowId { get { return Module1.GiViewportAcadWindowId(GetImpObj()); } }
    public override double LinetypeScaleMultiplier { get { return Module1.GiViewportLinetypeScaleMultiplier(GetImpObj()); } }
    public override double LinetypeGenerationCriteria { get { return Module1.GiViewportLinetypeGenerationCriteria(GetImpObj()); } }

    /// <summary>
    /// Builds a new struct on every read, so changing the returned copy does not reach the native
    /// viewport.
    /// </summary>
    public override FrontAndBackClipping FrontAndBackClipping
    {
      get
      {
        bool clipFront, clipBack;
        double front, back;
        // The native call writes the four values into these locals through their addresses, and
        // they are then packed into one struct.
        Module1.GiViewportFrontAndBackClipping(GetImpObj(), &clipFront, &clipBack, &front, &back);
        return new FrontAndBackClipping(clipFront, clipBack, front, back);
      }
    }
  }
}
