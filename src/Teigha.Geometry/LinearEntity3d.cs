/*
 * Base wrapper for native linear 3D entities. It adds tolerance-free forms of the intersection,
 * colinearity, on-plane, parallel, perpendicular, overlap and projected-intersection queries. Each
 * form reads Tolerance.Global at call time and forwards to the same-named overload that takes a
 * Tolerance.
 */
namespace Teigha.Geometry
{
  using System;
  using System.Runtime.InteropServices;

  using Wrappers = global::Teigha.Runtime;

  [Wrappers.Wrapper("OdGeLinearEnt3d")]
  public abstract partial class LinearEntity3d : Curve3d
  {
    /// <summary>
    /// Internal, so only classes in this assembly derive from it. They pass their native handle and
    /// autoDelete flag on to Curve3d.
    /// </summary>
    internal LinearEntity3d(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Reinterprets the handle as a pointer to the native linear entity. No type check is done
    /// here, so the handle must point to such an object.
    /// </summary>
    internal unsafe OdGeLinearEnt3d* GetImpObj()
    {
      return (OdGeLinearEnt3d*)UnmanagedObject.ToPointer();
    }

    public Point3d[] IntersectWith(PlanarEntity plane)
    {
      Tolerance tolerance = Tolerance.Global;
      return IntersectWith(plane, tolerance);
    }

    public Point3d[] IntersectWith(LinearEntity3d line)
    {
      Tolerance tolerance = Tolerance.Global;
      return IntersectWith(line, tolerance);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsColinearTo(LinearEntity3d line)
    {
      Tolerance tolerance = Tolerance.Global;
      return IsColinearTo(line, tolerance);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsOn(Plane plane)
    {
      Tolerance tolerance = Tolerance.Global;
      return IsOn(plane, tolerance);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsParallelTo(PlanarEntity plane)
    {
      Tolerance tolerance = Tolerance.Global;
      return IsParallelTo(plane, tolerance);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsParallelTo(LinearEntity3d line)
    {
      Tolerance tolerance = Tolerance.Global;
      return IsParallelTo(line, tolerance);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsPerpendicularTo(PlanarEntity plane)
    {
      Tolerance tolerance = Tolerance.Global;
      return IsPerpendicularTo(plane, tolerance);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool IsPerpendicularTo(LinearEntity3d line)
    {
      Tolerance tolerance = Tolerance.Global;
      return IsPerpendicularTo(line, tolerance);
    }

    public LinearEntity3d Overlap(LinearEntity3d line)
    {
      Tolerance tolerance = Tolerance.Global;
      return Overlap(line, tolerance);
    }

    /// <summary>
    /// The projection direction is passed through unchanged, with the global tolerance added last.
    /// </summary>
    public Point3d[] ProjectedIntersectWith(LinearEntity3d line, Vector3d projectionDirection)
    {
      Tolerance tolerance = Tolerance.Global;
      return ProjectedIntersectWith(line, projectionDirection, tolerance);
    }
  }
}
