using System;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// This entity allows application to access the inlined data (Teigha.NET native object - AcDbXrecord).
    /// </summary>
    [Wrapper("AcDbXrecord")]
  public sealed class Xrecord : DBObject
  {
		#region Internals

		/// <summary>
		/// The class is sealed and its constructor internal. The accessor returns the wrapped
		/// pointer typed as OdDbXrecord*.
		/// </summary>
		internal unsafe OdDbXrecord* GetImpObj() { return (OdDbXrecord*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedPointer">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		internal Xrecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#endregion Constructors & Destructor
  }
}
#pragma warning restore 1591
