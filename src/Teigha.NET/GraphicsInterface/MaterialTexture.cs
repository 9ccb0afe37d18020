/*
 * Wraps a native OdGiMaterialTexture as an RXObject, exposing only construction from an unmanaged
 * pointer and a typed cast of that pointer.
 */
using System;

using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiMaterialTexture")]
  public class MaterialTexture : RXObject
  {
    internal unsafe OdGiMaterialTexture* GetImpObj()
    {
      return (OdGiMaterialTexture*)UnmanagedObject.ToPointer();
    }
    protected internal MaterialTexture(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
