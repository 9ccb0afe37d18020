/*
 * Wraps a native 2D offset curve and exposes the curve it is based on through the Curve property.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeOffsetCurve2d")]
	public sealed class OffsetCurve2d : Curve2d
	{
		internal unsafe OdGeOffsetCurve2d* GetImpObj() => (OdGeOffsetCurve2d*)UnmanagedObject.ToPointer();
		protected internal OffsetCurve2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		public static OffsetCurve2d Create(IntPtr unmanagedPointer, bool autoDelete) => new OffsetCurve2d(unmanagedPointer, autoDelete);
		/// <summary>
		/// Reads the native base-curve pointer on every access and passes it to Curve2d.Create.
		/// </summary>
		public unsafe Curve2d Curve => Curve2d.Create(GetImpObj()->curve());
	}
}
