/*
 * Wraps a native point on a 2D curve. Curve and Parameter pass the native object to the helpers
 * CurveImpl and ParameterImpl: the curve pointer they return is wrapped through Curve2d.Create,
 * and the parameter is returned as a double.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGePointOnCurve2d")]
	public sealed partial class PointOnCurve2d : PointEntity2d
	{
		internal unsafe OdGePointOnCurve2d* GetImpObj() => (OdGePointOnCurve2d*)UnmanagedObject.ToPointer();
		protected internal PointOnCurve2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		public static PointOnCurve2d Create(IntPtr unmanagedPointer, bool autoDelete) => new PointOnCurve2d(unmanagedPointer, autoDelete);
		public unsafe Curve2d Curve => Curve2d.Create(this.CurveImpl(GetImpObj()));
		public unsafe double Parameter => this.ParameterImpl(GetImpObj());
	}
}
