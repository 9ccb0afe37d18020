/*
 * Wraps a native cylinder surface. Intersection with a linear entity and the closed test are
 * convenience overloads that supply Tolerance.Global to the versions that take a tolerance.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeCylinder")]
	public sealed partial class Cylinder : Surface
	{
		internal unsafe OdGeCylinder* GetImpObj() => (OdGeCylinder*)UnmanagedObject.ToPointer();
		private Cylinder(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		/// <summary>
		/// The only way to build one, since the constructor is private.
		/// </summary>
		public static Cylinder Create(IntPtr unmanagedPointer, bool autoDelete) => new Cylinder(unmanagedPointer, autoDelete);
		public Point3d[] IntersectWith(LinearEntity3d linearEntity) => IntersectWith(linearEntity, Tolerance.Global);
		public bool IsClosed() => IsClosed(Tolerance.Global);
	}
}
