using System;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  // Shell (filers-host): the members src/Module1.cs calls; the overrules area writes the class.
  public abstract partial class GeometryOverrule
  {
    public abstract void IntersectWith(Entity entity, Entity otherEntity, Intersect intersectType, Point3dCollection points, IntPtr thisGraphicSystemMarker, IntPtr otherGraphicSystemMarker);
    public abstract void IntersectWith(Entity entity, Entity otherEntity, Intersect intersectType, Plane projectionPlane, Point3dCollection points, IntPtr thisGraphicSystemMarker, IntPtr otherGraphicSystemMarker);
  }
}
