/*
 * Runs tolerance-based queries on a 3d linear entity, each forwarded to a native function.
 * Intersections come back as Point3d arrays through ToPoints, the tests come back as booleans, and
 * Overlap returns a new curve wrapper.
 */
namespace Teigha.Geometry
{
  public abstract partial class LinearEntity3d
  {
    public unsafe Point3d[] IntersectWith(PlanarEntity plane, Tolerance tolerance)
    {
      // This overload and the next call native functions of the same name; the type of the second
      // argument, plane or line, picks which one runs.
      return ToPoints(Module1.GeLinearEnt3dIntersectWith(GetImpObj(), plane.GetImpObj(), (OdGeTol*)&tolerance));
    }

    public unsafe Point3d[] IntersectWith(LinearEntity3d line, Tolerance tolerance)
    {
      return ToPoints(Module1.GeLinearEnt3dIntersectWith(GetImpObj(), line.GetImpObj(), (OdGeTol*)&tolerance));
    }

    public unsafe Point3d[] ProjectedIntersectWith(LinearEntity3d line, Vector3d projectionDirection, Tolerance tolerance)
    {
      // Unlike IntersectWith, this also hands the native call the address of projectionDirection.
      return ToPoints(Module1.GeLinearEnt3dProjIntersectWith(GetImpObj(), line.GetImpObj(), (OdGeVector3d*)&projectionDirection, (OdGeTol*)&tolerance));
    }

    public unsafe bool IsColinearTo(LinearEntity3d line, Tolerance tolerance)
    {
      return Module1.GeLinearEnt3dIsColinearTo(GetImpObj(), line.GetImpObj(), (OdGeTol*)&tolerance);
    }

    public unsafe bool IsOn(Plane plane, Tolerance tolerance)
    {
      // The native object of plane is read as an OdGePlanarEnt, the type the native test takes.
      return Module1.GeLinearEnt3dIsOn(GetImpObj(), (OdGePlanarEnt*)plane.GetImpObj(), (OdGeTol*)&tolerance);
    }

    public unsafe bool IsParallelTo(PlanarEntity plane, Tolerance tolerance)
    {
      return Module1.GeLinearEnt3dIsParallelTo(GetImpObj(), plane.GetImpObj(), (OdGeTol*)&tolerance);
    }

    public unsafe bool IsParallelTo(LinearEntity3d line, Tolerance tolerance)
    {
      return Module1.GeLinearEnt3dIsParallelTo(GetImpObj(), line.GetImpObj(), (OdGeTol*)&tolerance);
    }

    public unsafe bool IsPerpendicularTo(PlanarEntity plane, Tolerance tolerance)
    {
      return Module1.GeLinearEnt3dIsPerpendicularTo(GetImpObj(), plane.GetImpObj(), (OdGeTol*)&tolerance);
    }

    public unsafe bool IsPerpendicularTo(LinearEntity3d line, Tolerance tolerance)
    {
      return Module1.GeLinearEnt3dIsPerpendicularTo(GetImpObj(), line.GetImpObj(), (OdGeTol*)&tolerance);
    }

    public unsafe LinearEntity3d Overlap(LinearEntity3d line, Tolerance tolerance)
    {
      // The result is wrapped with autoDelete true, so the returned wrapper owns it; the cast
      // throws InvalidCastException if Curve3d.Create builds a wrapper that is not a
      // LinearEntity3d.
      return (LinearEntity3d)Curve3d.Create(new System.IntPtr(Module1.GeLinearEnt3dOverlap(GetImpObj(), line.GetImpObj(), (OdGeTol*)&tolerance)), true);
    }
  }
}
