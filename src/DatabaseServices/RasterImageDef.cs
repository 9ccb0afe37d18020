using System;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Image Definition object that defines a specific instance of an image (Teigha.NET native object - AcDbRasterImageDef).
    /// </summary>

    [Wrapper("AcDbRasterImageDef")]
    public class RasterImageDef : DBObject  
   {
		#region Internals

		/// <summary>
		/// Views the pointer the base holds as the image definition type. Ownership does not
		/// change, and the result is valid only while this wrapper is alive.
		/// </summary>
		internal unsafe OdDbRasterImageDef* GetImpObj() { return (OdDbRasterImageDef*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedPointer">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal RasterImageDef(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#endregion Constructors & Destructor
    }
}
#pragma warning restore 1591
