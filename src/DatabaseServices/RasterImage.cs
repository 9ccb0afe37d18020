using System;
using System.ComponentModel;
using Teigha.Runtime;
using Teigha.ComponentModel;
using System.Drawing.Design;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Raster database resident object (Teigha.NET native object - AcDbRasterImage).
    /// </summary>
    [Wrapper("AcDbRasterImage")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<RasterImage>))]
  public partial class RasterImage : Image
  {
		#region Internals

		/// <summary>
		/// Wipeout derives from this class and hides this accessor. It returns the wrapped pointer
		/// typed as OdDbRasterImage*, valid only while the native image exists.
		/// </summary>
		internal unsafe OdDbRasterImage* GetImpObj() { return (OdDbRasterImage*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedObjPtr">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
        protected internal RasterImage(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

		#endregion Constructors & Destructor

		#region Properties

        /// <summary>
        /// Obsolete. Use ImageTransparency instead.
        /// </summary>
        [Category("Misc")]
        [Obsolete("Use ImageTransparency instead")]
        public bool Transparency
        {
            // Both the getter and the setter forward to ImageTransparency, so the two properties
            // always agree and there is no separate stored state.
            get { return ImageTransparency; }
            set { ImageTransparency = value; }
        }

        #endregion
    }
}
#pragma warning restore 1591
