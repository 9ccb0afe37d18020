/*
 * Wraps a native display style. The public constructor creates a new native OdGiDisplayStyle with
 * autoDelete true, while the internal one wraps an existing pointer.
 */
using System;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiDisplayStyle")]
  public partial class DisplayStyle : DisposableWrapper
  {
    public unsafe DisplayStyle()
      : this(new IntPtr(Module1.NewGiStyle("OdGiDisplayStyle")), true)
    {
    }

    internal DisplayStyle(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGiDisplayStyle* GetImpObj()
    {
      return (OdGiDisplayStyle*)UnmanagedObject.ToPointer();
    }
  }
}
