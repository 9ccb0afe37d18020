/*
 * Specialises the index wrapper for layer indexes; its GetImpObj hides the base one with new, so
 * calls through this type get the layer-index pointer type.
 */
using Teigha.Runtime;
using System;

namespace Teigha.DatabaseServices.Filters
{
  [Teigha.Runtime.Wrapper("AcDbLayerIndex")]
  public class LayerIndex :
    Teigha.DatabaseServices.Filters.Index
  {
    internal new unsafe OdDbLayerIndex* GetImpObj()
    {
      return (OdDbLayerIndex*)UnmanagedObject.ToPointer();
    }

    protected internal LayerIndex(System.IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
