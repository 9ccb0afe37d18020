/*
 * Abstract database-object wrapper for native index objects; the layer and spatial index wrappers
 * reuse its constructor, and GetImpObj exposes the stored handle as the native index pointer.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices.Filters
{
  [Teigha.Runtime.Wrapper("AcDbIndex")]
  public abstract class Index :
    Teigha.DatabaseServices.DBObject
  {
    internal unsafe OdDbIndex* GetImpObj()
    {
      return (OdDbIndex*)UnmanagedObject.ToPointer();
    }

    internal Index(System.IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
