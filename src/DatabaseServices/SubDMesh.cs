/*
 * Wraps the native SubDMesh entity so it can be built from an unmanaged pointer and cast back to
 * the native type for internal calls.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("AcDbSubDMesh")]
    [TypeDescriptionProvider(typeof(Teigha.ComponentModel.TypeDescriptionProvider<SubDMesh>))]
    public class SubDMesh : Entity
    {
        unsafe internal OdDbSubDMesh* GetImpObj()
        {
            return (OdDbSubDMesh*)UnmanagedObject.ToPointer();
        }

        protected internal SubDMesh(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete):
            base(unmanagedPointer, autoDelete) { }

        /// <summary>
        /// Always throws NotImplementedYet, whatever object and faceter data are passed, so this
        /// method never yields a MeshDataCollection.
        /// </summary>
        public static MeshDataCollection GetObjectMesh(DBObject dbObj, MeshFaceterData faceterData)
        {
            throw new Teigha.Runtime.Exception(ErrorStatus.NotImplementedYet);
        }
    }
}
