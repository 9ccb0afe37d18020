using System;
using System.ComponentModel;
using Teigha.ComponentModel;
using Teigha.Geometry;
using Teigha.Runtime;

#pragma warning disable 1591
namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Represents entity in DWG or dxf, but can't be respresented in Teigha.NET run-time environment as specific Teigha.NET native object (Teigha.NET native object - AcDbProxyEntity).
    /// </summary>
    [TypeDescriptionProvider(typeof(TypeDescriptionProvider<ProxyEntity>))]
    [Wrapper("AcDbProxyEntity")]
    public sealed class ProxyEntity : Entity
    {
        #region Internals

        /// <summary>
        /// The class is sealed and its constructor is internal, so only this assembly can create
        /// instances. The accessor returns the wrapped pointer typed as OdDbProxyEntity*.
        /// </summary>
        internal unsafe OdDbProxyEntity* GetImpObj() { return (OdDbProxyEntity*)UnmanagedObject.ToPointer(); }

        #endregion

        #region Constructors & Destructor

        /// <summary>
        /// Protected constructor.
        /// </summary>
        /// <param name="unmanagedObjPtr">Unmanaged pointer.</param>
        /// <param name="autoDelete">Controls whether unmanaged memory is freed.</param>
        internal ProxyEntity(System.IntPtr unmanagedObjPtr, bool autoDelete)
            : base(unmanagedObjPtr, autoDelete)
        {
        }

        #endregion Constructors & Destructor
    }
}
#pragma warning restore 1591
