using System;
using System.Drawing.Design;

using Teigha.Runtime;

#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Stores information about plot settings (Teigha.NET native object - AcDbPlotSettings).
  /// </summary>
  [Wrapper("AcDbPlotSettings")]
  public class PlotSettings : DBObject
  {
		#region Internals

		/// <summary>
		/// Layout derives from this class and hides this accessor. It returns the wrapped pointer
		/// typed as OdDbPlotSettings*.
		/// </summary>
		internal unsafe OdDbPlotSettings* GetImpObj() { return (OdDbPlotSettings*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedPointer">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal PlotSettings(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#endregion Constructors & Destructor
    }
}
#pragma warning restore 1591
