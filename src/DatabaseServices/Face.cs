using System;

using Teigha.Geometry;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Planar three or four sided solid face in a 3D space (Teigha.NET native object - AcDbFace).
    /// </summary>
    [Wrapper("AcDbFace")]
  public class Face : Entity
  {
		#region Internals

		/// <summary>
		/// Hides Entity's accessor and returns the same wrapped pointer typed as OdDbFace*. It is
		/// meaningful only while the native face exists.
		/// </summary>
		internal unsafe OdDbFace* GetImpObj() { return (OdDbFace*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedObjPtr">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal Face(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

		#endregion Constructors & Destructor
    }
}
#pragma warning restore 1591
