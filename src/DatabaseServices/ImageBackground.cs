/*
 * A Background subtype that wraps the native class named in its Wrapper attribute. Its only
 * addition is a typed accessor over the inherited unmanaged pointer.
 */
using System;
using Teigha.Geometry;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbImageBackground")]
  public class ImageBackground : Background
  {
		#region Internals

		/// <summary>
		/// Reinterprets the same stored pointer as the more specific native type. Through a
		/// Background reference, the base method runs instead, because this one hides it.
		/// </summary>
		internal unsafe OdDbImageBackground* GetImpObj() { return (OdDbImageBackground*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedPointer">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal ImageBackground(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#endregion Constructors & Destructor
  }
}
#pragma warning restore 1591
