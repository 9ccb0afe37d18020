/*
 * A Background subtype for the native class named in its Wrapper attribute. It passes its pointer
 * and autoDelete flag up the chain and adds a typed pointer accessor.
 */
using System;
using Teigha.Geometry;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbGroundPlaneBackground")]
  public class GroundPlaneBackground : Background
  {
		#region Internals

		/// <summary>
		/// This hides Background.GetImpObj, so the static type of the reference decides which
		/// pointer type comes back. The cast itself checks nothing.
		/// </summary>
		internal unsafe OdDbGroundPlaneBackground* GetImpObj() { return (OdDbGroundPlaneBackground*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedPointer">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal GroundPlaneBackground(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#endregion Constructors & Destructor
  }
}
#pragma warning restore 1591
