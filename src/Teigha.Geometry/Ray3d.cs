/*
 * Wraps a native 3D ray as a linear entity; Create is the public factory.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeRay3d")]
	public sealed class Ray3d : LinearEntity3d
	{
		internal unsafe OdGeRay3d* GetImpObj() => (OdGeRay3d*)UnmanagedObject.ToPointer();
		internal Ray3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		public static Ray3d Create(IntPtr unmanagedPointer, bool autoDelete) => new Ray3d(unmanagedPointer, autoDelete);
	}
}
