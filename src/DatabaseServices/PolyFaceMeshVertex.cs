using System;
using System.ComponentModel;

using Teigha.ComponentModel;
using Teigha.Geometry;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// This entity represents a vertex of a polygon mesh (Teigha.NET native object - AcDbPolyFaceMeshVertex).
    /// </summary>
    [Wrapper("AcDbPolyFaceMeshVertex")]
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<PolyFaceMeshVertex>))]
  public class PolyFaceMeshVertex : Vertex
  {
		#region Internals

		/// <summary>
		/// Views the pointer held by the base wrapper as the polyface mesh vertex type. Ownership
		/// does not change, and the result is valid only while this wrapper is alive.
		/// </summary>
		internal unsafe OdDbPolyFaceMeshVertex* GetImpObj() { return (OdDbPolyFaceMeshVertex*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedObjPtr">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
        internal PolyFaceMeshVertex(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }
		#endregion Constructors & Destructor
  }
}
#pragma warning restore 1591
