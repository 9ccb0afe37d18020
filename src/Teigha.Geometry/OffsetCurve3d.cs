/*
 * Wraps a native 3D offset curve and exposes its underlying curve through the Curve property.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeOffsetCurve3d")]
	public sealed class OffsetCurve3d : Curve3d
	{
		internal unsafe OdGeOffsetCurve3d* GetImpObj() => (OdGeOffsetCurve3d*)UnmanagedObject.ToPointer();
		private OffsetCurve3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		public static OffsetCurve3d Create(IntPtr unmanagedPointer, bool autoDelete) => new OffsetCurve3d(unmanagedPointer, autoDelete);
		/// <summary>
		/// Fetches the native base-curve pointer on every read and hands it to Curve3d.Create.
		/// </summary>
		public unsafe Curve3d Curve => Curve3d.Create(GetImpObj()->curve());
	}
}
