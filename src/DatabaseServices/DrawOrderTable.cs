using System;
using Teigha.Geometry;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Stores draw order in DWG file (Teigha.NET native object - AcDbSortentsTable).
    /// </summary>
    [Wrapper("AcDbSortentsTable")]
  public class DrawOrderTable : DBObject
  {
		#region Internals

		/// <summary>
		/// The .NET class name differs from the native sortents type it wraps. This returns the
		/// same pointer typed as OdDbSortentsTable*.
		/// </summary>
		internal unsafe OdDbSortentsTable* GetImpObj() { return (OdDbSortentsTable*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedPointer">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal DrawOrderTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#endregion Constructors & Destructor
    }
}
#pragma warning restore 1591
