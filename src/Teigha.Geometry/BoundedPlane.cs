/*
 * Wraps a native bounded plane and adds intersection helpers. The overloads without a tolerance
 * supply Tolerance.Global, and the Plane overload hands the work to the plane argument.
 */
namespace Teigha.Geometry
{
  using System;

  using Wrappers = global::Teigha.Runtime;

  [Wrappers.Wrapper("OdGeBoundedPlane")]
  public sealed partial class BoundedPlane : PlanarEntity
  {
    internal BoundedPlane(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGeBoundedPlane* GetImpObj()
    {
      return (OdGeBoundedPlane*)UnmanagedObject.ToPointer();
    }

    public static BoundedPlane Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new BoundedPlane(unmanagedPointer, autoDelete);
    }

    public LineSegment3d IntersectWith(Plane plane, Tolerance tolerance)
    {
      // The call is reversed: the Plane works out the segment where it meets this bounded plane.
      return plane.IntersectWith(this, tolerance);
    }

    public LineSegment3d IntersectWith(Plane plane)
    {
      Tolerance tolerance = Tolerance.Global;
      return IntersectWith(plane, tolerance);
    }

    public LineSegment3d IntersectWith(BoundedPlane plane)
    {
      Tolerance tolerance = Tolerance.Global;
      return IntersectWith(plane, tolerance);
    }
  }
}
