/*
 * Wraps a native face style. The public constructor creates a new native OdGiFaceStyle with
 * autoDelete true, and the internal one wraps an existing pointer.
 */
using System;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiFaceStyle")]
  public partial class FaceStyle : DisposableWrapper
  {
    public unsafe FaceStyle()
      : this(new IntPtr(Module1.NewGiStyle("OdGiFaceStyle")), true)
    {
    }

    internal FaceStyle(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGiFaceStyle* GetImpObj()
    {
      return (OdGiFaceStyle*)UnmanagedObject.ToPointer();
    }
  }
}
