/*
 * Abstract base whose subclasses implement polyline and polygon primitives taking points in other
 * coordinate spaces; it also exposes its pointer as a native viewport geometry.
 */
using System;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  /// <summary>The geometry of a viewport draw: world primitives plus those in eye and device coordinates.</summary>
  [Wrapper("OdGiViewportGeometry")]
  public abstract partial class ViewportGeometry : Geometry
  {
    protected internal ViewportGeometry(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// new hides the base GetImpObj, so callers holding a ViewportGeometry get the same stored
    /// pointer typed as the native viewport geometry.
    /// </summary>
    internal new unsafe OdGiViewportGeometry* GetImpObj()
    {
      return (OdGiViewportGeometry*)UnmanagedObject.ToPointer();
    }

    public abstract bool PolylineEye(Point3dCollection points);
    public abstract bool PolygonEye(Point3dCollection points);
    public abstract bool DeviceContextPolyline(Point3dCollection points);
    public abstract bool DeviceContextPolygon(Point3dCollection points);
  }
}
