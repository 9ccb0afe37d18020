/*
 * A Background subtype for the native class named in its Wrapper attribute. The base classes keep
 * the unmanaged pointer and autoDelete flag, and this class adds a typed view of that pointer.
 */
using System;
using Teigha.Geometry;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbSolidBackground")]
  public class SolidBackground : Background
  {
		#region Internals

		/// <summary>
		/// This accessor hides Background.GetImpObj instead of overriding it. Callers holding a
		/// Background reference therefore receive the base pointer type.
		/// </summary>
		internal unsafe OdDbSolidBackground* GetImpObj() { return (OdDbSolidBackground*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedPointer">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal SolidBackground(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#endregion Constructors & Destructor
  }
}
#pragma warning restore 1591
