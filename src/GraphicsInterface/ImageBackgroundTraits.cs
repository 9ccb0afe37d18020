/*
 * Abstract managed base for image background traits; GetImpObj reinterprets the wrapped pointer as
 * the native image background traits type for subclasses.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
  [Wrapper("AcGiImageBackgroundTraits")]
  public abstract class ImageBackgroundTraits : NonEntityTraits
  {
    protected internal ImageBackgroundTraits(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGiImageBackgroundTraits* GetImpObj()
    {
      return (OdGiImageBackgroundTraits*)UnmanagedObject.ToPointer();
    }
  }
}
