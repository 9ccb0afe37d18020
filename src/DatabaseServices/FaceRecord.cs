using System;

using Teigha.Geometry;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// This entity represents a polymesh face record (Teigha.NET native object - AcDbFaceRecord).
    /// </summary>
    [Wrapper("AcDbFaceRecord")]
  public class FaceRecord : Vertex
  {
		#region Internals

		/// <summary>
		/// Derives from Vertex but hides its accessor, returning the same wrapped pointer typed as
		/// OdDbFaceRecord*. The constructor is internal-only.
		/// </summary>
		internal unsafe OdDbFaceRecord* GetImpObj() { return (OdDbFaceRecord*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedObjPtr">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		internal FaceRecord(IntPtr unmanagedObjPtr, bool autoDelete) : base(unmanagedObjPtr, autoDelete) { }

		#endregion Constructors & Destructor
  }
}
#pragma warning restore 1591
