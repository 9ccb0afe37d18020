/*
 * Abstract base for wrapped native 2D point entities, giving subclasses typed access to the native
 * pointer.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGePointEnt2d")]
	public abstract class PointEntity2d : Entity2d
	{
		internal unsafe OdGePointEnt2d* GetImpObj() => (OdGePointEnt2d*)UnmanagedObject.ToPointer();
		/// <summary>
		/// Internal, so only types in this assembly can derive.
		/// </summary>
		internal PointEntity2d(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
	}
}
