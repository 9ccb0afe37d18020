using System;
using System.Drawing.Design;

using Teigha.Runtime;

#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// The RasterVariables object stores system variables associated with raster images in the drawing (Teigha.NET native object - AcDbRasterVariables).
    /// </summary>
    [Wrapper("AcDbRasterVariables")]
  public class RasterVariables : DBObject 
  {
		#region Internals

		/// <summary>
		/// Returns the wrapped pointer typed as OdDbRasterVariables*. Because it is not virtual, a
		/// DBObject-typed reference still calls the base accessor.
		/// </summary>
		internal unsafe OdDbRasterVariables* GetImpObj() { return (OdDbRasterVariables*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedPointer">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal RasterVariables(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#endregion Constructors & Destructor
  }
}
#pragma warning restore 1591
