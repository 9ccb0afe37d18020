using System;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Named group of entities and their named groups in database (Teigha.NET native object - AcDbGroup).
    /// </summary>
    [Wrapper("AcDbGroup")]
    public class Group : DBObject
  {
		#region Internals

		/// <summary>
		/// Returns the wrapped pointer typed as OdDbGroup*. Because it is not virtual, a
		/// DBObject-typed reference still calls the base accessor.
		/// </summary>
		internal unsafe OdDbGroup* GetImpObj() { return (OdDbGroup*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedPointer">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal Group(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#endregion Constructors & Destructor
    }
}
#pragma warning restore 1591
