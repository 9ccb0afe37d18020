/*
 * Wraps a native background object as a DBObject subtype. The base class holds the unmanaged
 * pointer, and GetImpObj reinterprets that pointer so native calls can be made on it.
 */
using System;
using Teigha.Geometry;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbBackground")]
  public class Background : DBObject
  {
		#region Internals

		/// <summary>
		/// The pointer cast is unchecked, so the result is only usable while the native object
		/// behind UnmanagedObject stays alive.
		/// </summary>
		internal unsafe OdDbBackground* GetImpObj() { return (OdDbBackground*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedPointer">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal Background(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#endregion Constructors & Destructor
  }
}
#pragma warning restore 1591
