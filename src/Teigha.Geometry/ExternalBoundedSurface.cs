/*
 * Wraps a native externally bounded surface, offering only a factory over its private constructor
 * and typed access to the native pointer.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	[Wrapper("OdGeExternalBoundedSurface")]
	public sealed class ExternalBoundedSurface : Surface
	{
		/// <summary>
		/// Reinterprets the wrapped pointer as the native type without checking it.
		/// </summary>
		internal unsafe OdGeExternalBoundedSurface* GetImpObj() => (OdGeExternalBoundedSurface*)UnmanagedObject.ToPointer();
		private ExternalBoundedSurface(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
		{
		}
		public static ExternalBoundedSurface Create(IntPtr unmanagedPointer, bool autoDelete) => new ExternalBoundedSurface(unmanagedPointer, autoDelete);
	}
}
