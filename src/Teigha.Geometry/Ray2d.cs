/*
 * Wraps a native 2D ray as a linear entity; outside code builds instances through Create.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeRay2d")]
	public sealed class Ray2d : LinearEntity2d
	{
		internal unsafe OdGeRay2d* GetImpObj() => (OdGeRay2d*)UnmanagedObject.ToPointer();
		protected Ray2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		public static Ray2d Create(IntPtr unmanagedPointer, bool autoDelete) => new Ray2d(unmanagedPointer, autoDelete);
	}
}
