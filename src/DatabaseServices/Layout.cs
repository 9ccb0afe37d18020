using System;
using System.Drawing;
using Teigha.Geometry;
using Teigha.Runtime;

#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Stores information about a paper space arrangement in a drawing window (Teigha.NET native object - AcDbLayout).
    /// </summary>
    [Wrapper("AcDbLayout")]
  public class Layout : PlotSettings
  {
		#region Internals

		/// <summary>
		/// Layout extends PlotSettings, so this hides PlotSettings.GetImpObj. It returns the same
		/// pointer typed as OdDbLayout*. Code holding a PlotSettings reference still gets the
		/// base-typed pointer.
		/// </summary>
		internal unsafe OdDbLayout* GetImpObj() { return (OdDbLayout*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedPointer">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal Layout(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#endregion Constructors & Destructor

		#region Methods

        /// <summary>
        /// Initialize a layout object with default values.
        /// </summary>
		public ObjectId Initialize()  
		{
			throw new Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported method!");
		}

        #endregion Methods

		#region Properties

        /// <summary>
        /// Gets or sets the layout thumbnail bitmap (from the summary information section of the DWG file)
        /// </summary>
        /// <remarks>
        /// This tumbnail is stored in the file per layout, and can be displayed by 
        /// 3rd party applications in the file open dialog as an alternative to 
        /// the last save thumbnail that is referenced to the file as a whole, not to any layout in particular. 
        /// </remarks>
        public Bitmap Thumbnail 
        {
            get { throw new Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported method!"); }
            set { throw new Runtime.Exception(ErrorStatus.NotImplementedYet, "Unsupported method!"); }
        }
		#endregion Properties
    }
}
#pragma warning restore 1591
