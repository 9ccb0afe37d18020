/*
 * Wraps a native 2D curve-curve intersector. The two Set overloads shown supply Tolerance.Global
 * and forward to the overloads that take an explicit tolerance, either with an Interval bounding
 * each curve or without ranges.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeCurveCurveInt2d")]
	public sealed partial class CurveCurveIntersector2d : Entity2d
	{
		internal unsafe OdGeCurveCurveInt2d* GetImpObj() => (OdGeCurveCurveInt2d*)UnmanagedObject.ToPointer();
		public CurveCurveIntersector2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		/// <summary>
		/// Public factory doing the same as the public constructor.
		/// </summary>
		public static CurveCurveIntersector2d Create(IntPtr unmanagedPointer, bool autoDelete) => new CurveCurveIntersector2d(unmanagedPointer, autoDelete);
		public void Set(Curve2d curve1, Curve2d curve2, Interval range1, Interval range2) => Set(curve1, curve2, range1, range2, Teigha.Geometry.Tolerance.Global);
		public void Set(Curve2d curve1, Curve2d curve2) => Set(curve1, curve2, Teigha.Geometry.Tolerance.Global);
	}
}
