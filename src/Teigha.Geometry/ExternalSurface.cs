/*
 * Wraps a native external surface. Create is the public way to build one, because the protected
 * constructor is reachable only from inside this sealed class.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeExternalSurface")]
	public sealed class ExternalSurface : Surface
	{
		internal unsafe OdGeExternalSurface* GetImpObj() => (OdGeExternalSurface*)UnmanagedObject.ToPointer();
		protected ExternalSurface(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		public static ExternalSurface Create(IntPtr unmanagedPointer, bool autoDelete) => new ExternalSurface(unmanagedPointer, autoDelete);
	}
}
