using System;
using System.ComponentModel;
using System.Drawing.Design;

using Teigha.ComponentModel;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.GraphicsInterface;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// This entity describes the rectangular area of the drawing which would be displayed on the printed page
    /// (Teigha.NET native object - AcDbViewport).
    /// </summary>
    [Wrapper("AcDbViewport")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<Viewport>))]
  public class Viewport : Entity
  {
		#region Internals

		/// <summary>
		/// Hides Entity's accessor and returns the same wrapped pointer typed as OdDbViewport*. It
		/// is valid only while the native viewport has not been freed.
		/// </summary>
		internal unsafe OdDbViewport* GetImpObj() { return (OdDbViewport*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedPointer">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal Viewport(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#endregion Constructors & Destructor
  }
}
#pragma warning restore 1591
