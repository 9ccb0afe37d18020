/*
 * A Background subtype tied to the native class named in its Wrapper attribute. Construction and
 * ownership are left to the base classes, and it adds only a typed pointer accessor.
 */
using System;
using Teigha.Geometry;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbSkyBackground")]
  public class SkyBackground : Background
  {
		#region Internals

		/// <summary>
		/// This hides the base accessor, so which version runs depends on the reference's static
		/// type. The unchecked cast relies on the native object still being alive.
		/// </summary>
		internal unsafe OdDbSkyBackground* GetImpObj() { return (OdDbSkyBackground*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedPointer">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal SkyBackground(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#endregion Constructors & Destructor
  }
}
#pragma warning restore 1591
