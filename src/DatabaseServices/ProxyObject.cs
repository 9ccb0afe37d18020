using System;
using Teigha.Geometry;
using Teigha.Runtime;
#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Represents object in DWG or dxf, but can't be respresented in Teigha.NET run-time environment as specific Teigha.NET native object (Teigha.NET native object - AcDbProxyObject).
    /// </summary>
    /// <seealso cref="OpenMode.ForRead"/>
    /// <seealso cref="ProxyEntity"/>
    [Wrapper("AcDbProxyObject")]
  public class ProxyObject : DBObject
  {
		#region Internals

		/// <summary>
		/// Returns the wrapped pointer typed as OdDbProxyObject*. Because it is not virtual, a
		/// DBObject-typed reference still calls the base accessor.
		/// </summary>
		internal unsafe OdDbProxyObject* GetImpObj() { return (OdDbProxyObject*)UnmanagedObject.ToPointer(); }
    
		#endregion Internals

		#region Constructors & Destructor

		/// <summary>
		/// Protected constructor.
		/// </summary>
		/// <param name="unmanagedPointer">Unmanaged pointer.</param>
		/// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
		protected internal ProxyObject(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete) { }

		#endregion Constructors & Destructor
  }
}
#pragma warning restore 1591
