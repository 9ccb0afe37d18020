/*
 * Wraps a native external 2D curve; because the constructor is private, Create is the only way to
 * build one.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeExternalCurve2d")]
	public sealed class ExternalCurve2d : Curve2d
	{
		internal unsafe OdGeExternalCurve2d* GetImpObj() => (OdGeExternalCurve2d*)UnmanagedObject.ToPointer();
		private ExternalCurve2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		public static ExternalCurve2d Create(IntPtr unmanagedPointer, bool autoDelete) => new ExternalCurve2d(unmanagedPointer, autoDelete);
	}
}
