/*
 * Wraps a native 2D NURBS curve. The discontinuity queries and the SetFitData overload pass
 * Tolerance.Global to the versions that take a tolerance, so their results depend on the global
 * tolerance at the moment of the call.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeNurbCurve2d")]
	public sealed partial class NurbCurve2d : SplineEntity2d
	{
		private NurbCurve2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		internal unsafe OdGeNurbCurve2d* GetImpObj() => (OdGeNurbCurve2d*)UnmanagedObject.ToPointer();
		public static NurbCurve2d Create(IntPtr unmanagedPointer, bool autoDelete) => new NurbCurve2d(unmanagedPointer, autoDelete);
		public DoubleCollection GetParametersOfC1Discontinuity() => GetParametersOfC1Discontinuity(Tolerance.Global);
		public DoubleCollection GetParametersOfG1Discontinuity() => GetParametersOfG1Discontinuity(Tolerance.Global);
		/// <summary>
		/// Fit points and both end tangents are passed on unchanged, followed by the global
		/// tolerance.
		/// </summary>
		public void SetFitData(Point2dCollection fitPoints, Vector2d startTangent, Vector2d endTangent) => SetFitData(fitPoints, startTangent, endTangent, Tolerance.Global);
		/// <summary>
		/// Constant false; no native state is read.
		/// </summary>
		public bool EvalMode => false;
	}
}
