using System;
using System.ComponentModel;

using Teigha.ComponentModel;
using Teigha.Geometry;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// This entity represents a set of polyface meshes (Teigha.NET native object - AcDbPolyFaceMesh).
    /// </summary>
    [Wrapper("AcDbPolyFaceMesh")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<PolyFaceMesh>))]
  public partial class PolyFaceMesh : Entity, System.Collections.IEnumerable
  {
		#region Internals

		/// <summary>
		/// Casts the held pointer with no type check, so the object must be a native polyface mesh.
		/// </summary>
		internal unsafe OdDbPolyFaceMesh* GetImpObj() { return (OdDbPolyFaceMesh*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedObjPtr">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
        internal PolyFaceMesh(IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }
		#endregion Constructors & Destructor

    }
}
#pragma warning restore 1591
