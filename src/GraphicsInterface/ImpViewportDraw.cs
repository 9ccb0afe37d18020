/*
 * Forwards each viewport draw query to the native draw. Common and Draw view one native pointer,
 * as a common draw and as a viewport draw. Traits, raw geometry, context, viewport and viewport
 * geometry come back as new wrappers created with autoDelete false.
 */
using System;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  /// <summary>
  /// The viewport draw of a native renderer: what it shares with a world draw comes from the native draw.
  /// </summary>
  internal sealed unsafe partial class ImpViewportDraw : ViewportDraw
  {
    public ImpViewportDraw(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Holds the same pointer as Draw, typed for the calls this class shares with a world draw.
    /// </summary>
    OdGiCommonDraw* Common
    {
      get { return (OdGiCommonDraw*)UnmanagedObject.ToPointer(); }
    }

    public override RegenType RegenType { get { return (RegenType)Module1.GiCommonDrawRegenType(Common); } }
    public override bool RegenAbort { get { return Module1.GiCommonDrawRegenAbort(Common); } }
    /// <summary>
    /// Makes a new wrapper on every read, so two reads give two distinct wrapper objects.
    /// </summary>
    public override SubEntityTraits SubEntityTraits { get { return new ImpSubEntityTraits(new IntPtr(Module1.GiCommonDrawSubEntityTraits(Common)), false); } }
    public override Geometry RawGeometry { get { return (Geometry)RXObject.Create(new IntPtr(Module1.GiCommonDrawRawGeometry(Common)), false); } }
    public override bool IsDragging { get { return Module1.GiCommonDrawIsDragging(Common); } }
    /// <summary>
    /// The point is a by-value copy, so its address can go to native code without pinning.
    /// </summary>
    public override double Deviation(DeviationType deviationType, Point3d pointOnCurve) { return Module1.GiCommonDrawDeviation(Common, (OdGiDeviationType)deviationType, (OdGePoint3d*)&pointOnCurve); }
    public override int NumberOfIsolines { get { return (int)Module1.GiCommonDrawNumberOfIsolines(Common); } }
    public override Context Context { get { return (Context)RXObject.Create(new IntPtr(Module1.GiCommonDrawContext(Common)), false); } }

    OdGiViewportDraw* Draw
    {
      get { return (OdGiViewportDraw*)UnmanagedObject.ToPointer(); }
    }

    public override Viewport Viewport { get { return new ImpViewport(new IntPtr(Module1.GiViewportDrawViewport(Draw)), false); } }
    public override int SequenceNumber { get { return (int)Module1.GiViewportDrawSequenceNumber(Draw); } }
    /// <summary>
    /// The id goes through ToInt64 and then becomes a uint, so an id of 7 is passed as 7.
    /// </summary>
    public override bool IsValidId(IntPtr viewportId) { return Module1.GiViewportDrawIsValidId(Draw, (uint)viewportId.ToInt64()); }
    public override ViewportGeometry Geometry { get { return new ImpViewportGeometry(new IntPtr(Module1.GiViewportDrawGeometry(Draw)), false); } }
  }
}
