/*
 * Wraps a native unbounded plane, adding intersection overloads that supply Tolerance.Global and a
 * Set method that changes the native plane in place.
 */
namespace Teigha.Geometry
{
  using System;

  using Wrappers = global::Teigha.Runtime;

  [Wrappers.Wrapper("OdGePlane")]
  public sealed partial class Plane : PlanarEntity
  {
    Plane(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGePlane* GetImpObj()
    {
      return (OdGePlane*)UnmanagedObject.ToPointer();
    }

    public static Plane Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Plane(unmanagedPointer, autoDelete);
    }

    /// <summary>
    /// Two planes meet in an unbounded line, hence Line3d here, while the BoundedPlane overload
    /// yields a segment.
    /// </summary>
    public Line3d IntersectWith(Plane otherPlane)
    {
      Tolerance tolerance = Tolerance.Global;
      return IntersectWith(otherPlane, tolerance);
    }

    public LineSegment3d IntersectWith(BoundedPlane boundPlane)
    {
      Tolerance tolerance = Tolerance.Global;
      return IntersectWith(boundPlane, tolerance);
    }

    /// <summary>
    /// Passes the four coefficients unchanged to the native set call, modifying this plane rather
    /// than creating a new one.
    /// </summary>
    public unsafe void Set(double a, double b, double c, double d)
    {
      OdGePlane* impObj = GetImpObj();
      impObj->set(a, b, c, d);
    }
  }
}
