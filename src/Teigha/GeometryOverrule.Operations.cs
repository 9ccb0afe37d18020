/*
 * Geometry overrule whose IntersectWith methods call the native base behaviour. The constructor
 * has the Overrule base create a native geometry overrule linked back to this object. Each
 * IntersectWith passes both entities' native objects, the intersection type, the optional
 * projection plane and the points' native array. The graphics system markers are converted from
 * IntPtr to int. The returned status goes to CheckResult together with the points collection.
 */
using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  public abstract partial class GeometryOverrule
  {
    protected GeometryOverrule()
      : base("OdDbGeometryOverrule")
    {
    }

    public virtual unsafe void IntersectWith(Entity entity, Entity otherEntity, Intersect intersectType, Point3dCollection points, IntPtr thisGraphicSystemMarker, IntPtr otherGraphicSystemMarker)
    {
      Module1.CheckResult(Module1.GeometryOverruleBaseIntersectWith((MgGeometryOverrule*)GetImpObj(), entity.GetImpObj(), otherEntity.GetImpObj(), (OdDb.Intersect)intersectType, points.NativeArray(), (int)thisGraphicSystemMarker, (int)otherGraphicSystemMarker), points);
    }

    public virtual unsafe void IntersectWith(Entity entity, Entity otherEntity, Intersect intersectType, Plane projectionPlane, Point3dCollection points, IntPtr thisGraphicSystemMarker, IntPtr otherGraphicSystemMarker)
    {
      Module1.CheckResult(Module1.GeometryOverruleBaseIntersectWith((MgGeometryOverrule*)GetImpObj(), entity.GetImpObj(), otherEntity.GetImpObj(), (OdDb.Intersect)intersectType, (OdGePlane*)projectionPlane.UnmanagedObject, points.NativeArray(), (int)thisGraphicSystemMarker, (int)otherGraphicSystemMarker), points);
    }
  }
}
