/*
 * Wraps a native external 3D curve; the constructor is private, so instances come only from
 * Create.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeExternalCurve3d")]
	public sealed class ExternalCurve3d : Curve3d
	{
		internal unsafe OdGeExternalCurve3d* GetImpObj() => (OdGeExternalCurve3d*)UnmanagedObject.ToPointer();
		private ExternalCurve3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		public static ExternalCurve3d Create(IntPtr unmanagedPointer, bool autoDelete) => new ExternalCurve3d(unmanagedPointer, autoDelete);
	}
}
