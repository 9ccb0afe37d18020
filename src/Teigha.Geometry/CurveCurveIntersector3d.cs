/*
 * Wraps a native 3D curve-curve intersector whose Set overloads also take a plane normal. The two
 * shown pass Tolerance.Global to the matching overload that has a tolerance parameter, and one of
 * them also bounds each curve with an Interval.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeCurveCurveInt3d")]
	public sealed partial class CurveCurveIntersector3d : Entity3d
	{
		internal unsafe OdGeCurveCurveInt3d* GetImpObj() => (OdGeCurveCurveInt3d*)UnmanagedObject.ToPointer();
		/// <summary>
		/// Internal, so code outside the assembly builds instances through Create.
		/// </summary>
		internal CurveCurveIntersector3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		public static CurveCurveIntersector3d Create(IntPtr unmanagedPointer, bool autoDelete) => new CurveCurveIntersector3d(unmanagedPointer, autoDelete);
		public void Set(Curve3d curve1, Curve3d curve2, Interval range1, Interval range2, Vector3d planeNormal) => Set(curve1, curve2, range1, range2, planeNormal, Teigha.Geometry.Tolerance.Global);
		public void Set(Curve3d curve1, Curve3d curve2, Vector3d planeNormal) => Set(curve1, curve2, planeNormal, Teigha.Geometry.Tolerance.Global);
	}
}
