/*
 * Wraps a native 2D elliptical arc and adds overloads for line intersection, the circular test and
 * the inside test. Each one forwards to the version that takes a tolerance, passing
 * Tolerance.Global.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeEllipArc2d")]
	public sealed partial class EllipticalArc2d : Curve2d
	{
		internal unsafe OdGeEllipArc2d* GetImpObj() => (OdGeEllipArc2d*)UnmanagedObject.ToPointer();
		private EllipticalArc2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		/// <summary>
		/// The only construction path, because the constructor is private.
		/// </summary>
		public static EllipticalArc2d Create(IntPtr unmanagedPointer, bool autoDelete) => new EllipticalArc2d(unmanagedPointer, autoDelete);
		public Point2d[] IntersectWith(LinearEntity2d line) => IntersectWith(line, Tolerance.Global);
		public bool IsCircular() => IsCircular(Tolerance.Global);
		public bool IsInside(Point2d point) => IsInside(point, Tolerance.Global);
	}
}
