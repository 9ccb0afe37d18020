/*
 * Declares the read-only viewport properties that subclasses must supply, from perspective and
 * clipping to linetype scaling, and gives internal code the wrapped pointer as a native viewport.
 */
using System;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  /// <summary>The viewport a drawable is drawn for, as its viewport draw sees it.</summary>
  [Wrapper("OdGiViewport")]
  public abstract partial class Viewport : RXObject
  {
    protected internal Viewport(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Casts the stored pointer on each call without checks; after disposal the pointer is zero, so
    /// this returns null.
    /// </summary>
    internal unsafe OdGiViewport* GetImpObj()
    {
      return (OdGiViewport*)UnmanagedObject.ToPointer();
    }

    public abstract bool IsPerspective { get; }
    public abstract IntPtr ViewportId { get; }
    public abstract int AcadWindowId { get; }
    public abstract FrontAndBackClipping FrontAndBackClipping { get; }
    public abstract double LinetypeScaleMultiplier { get; }
    public abstract double LinetypeGenerationCriteria { get; }
  }
}
