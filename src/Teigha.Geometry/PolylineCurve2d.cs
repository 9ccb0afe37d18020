/*
 * Wraps a native 2D polyline as a SplineEntity2d subclass; Create is the public way to build one,
 * since the constructor is internal.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGePolyline2d")]
	public sealed class PolylineCurve2d : SplineEntity2d
	{
		internal unsafe OdGePolyline2d* GetImpObj() => (OdGePolyline2d*)UnmanagedObject.ToPointer();
		internal PolylineCurve2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		public static PolylineCurve2d Create(IntPtr unmanagedPointer, bool autoDelete) => new PolylineCurve2d(unmanagedPointer, autoDelete);
	}
}
