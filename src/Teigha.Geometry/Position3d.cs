/*
 * Wraps a native 3D position point entity; the constructor is private, which leaves Create as the
 * only way in.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGePosition3d")]
	public sealed class Position3d : PointEntity3d
	{
		internal unsafe OdGePosition3d* GetImpObj() => (OdGePosition3d*)UnmanagedObject.ToPointer();
		private Position3d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		public static Position3d Create(IntPtr unmanagedPointer, bool autoDelete) => new Position3d(unmanagedPointer, autoDelete);
	}
}
