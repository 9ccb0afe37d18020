/*
 * Wraps a native 3D elliptical arc. Its extra methods cover the closest points to a plane,
 * intersection with a plane or a line, the circular and inside tests, and projected intersection
 * with a line along a direction. Each supplies Tolerance.Global to the overload that takes a
 * tolerance and returns that overload's result unchanged, so results change if the global
 * tolerance changes.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeEllipArc3d")]
	public sealed partial class EllipticalArc3d : Curve3d
	{
		internal unsafe OdGeEllipArc3d* GetImpObj() => (OdGeEllipArc3d*)UnmanagedObject.ToPointer();
		private EllipticalArc3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		public Point3d[] ClosestPointToPlane(PlanarEntity plane) => ClosestPointToPlane(plane, Tolerance.Global);
		public static EllipticalArc3d Create(IntPtr unmanagedPointer, bool autoDelete) => new EllipticalArc3d(unmanagedPointer, autoDelete);
		public Point3d[] IntersectWith(PlanarEntity plane) => IntersectWith(plane, Tolerance.Global);
		public Point3d[] IntersectWith(LinearEntity3d line) => IntersectWith(line, Tolerance.Global);
		public bool IsCircular() => IsCircular(Tolerance.Global);
		public bool IsInside(Point3d pointValue) => IsInside(pointValue, Tolerance.Global);
		public Point3d[] ProjectedIntersectWith(LinearEntity3d line, Vector3d projectionDirection) => ProjectedIntersectWith(line, projectionDirection, Tolerance.Global);
	}
}
