/*
 * Owns a native BGRA32 image and passes its pointer to Module1.delete when the wrapper releases
 * its unmanaged object. The constructor is protected, so instances come from subclasses.
 */
using System;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiImageBGRA32")]
  public class ImageBGRA32 : DisposableWrapper
  {
    internal unsafe OdGiImageBGRA32* GetImpObj()
    {
      return (OdGiImageBGRA32*)UnmanagedObject.ToPointer();
    }

    protected ImageBGRA32(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.delete((void*)GetImpObj());
    }
  }
}
