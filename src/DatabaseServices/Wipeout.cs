using System;
using System.ComponentModel;
using System.Drawing.Design;

using Teigha.ComponentModel;
using Teigha.Geometry;
using Teigha.Runtime;

#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Database resident object which masks an area by not displaying what is behind the perimeter of the area (Teigha.NET native object - AcDbWipeout).
    /// </summary>
    [Wrapper("AcDbWipeout")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<Wipeout>))]
  public class Wipeout : RasterImage
  {
		#region Internals

		/// <summary>
		/// Wipeout derives from RasterImage, so it also carries the obsolete Transparency property.
		/// This accessor returns the pointer typed as OdDbWipeout*.
		/// </summary>
		internal unsafe OdDbWipeout* GetImpObj() { return (OdDbWipeout*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedObjPtr">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal Wipeout(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

		#endregion Constructors & Destructor
    }
}
#pragma warning restore 1591
