/*
 * Wraps a native edge style. The public constructor creates a new native OdGiEdgeStyle with
 * autoDelete true, and the internal one wraps an existing pointer.
 */
using System;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiEdgeStyle")]
  public partial class EdgeStyle : DisposableWrapper
  {
    public unsafe EdgeStyle()
      : this(new IntPtr(Module1.NewGiStyle("OdGiEdgeStyle")), true)
    {
    }

    internal EdgeStyle(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGiEdgeStyle* GetImpObj()
    {
      return (OdGiEdgeStyle*)UnmanagedObject.ToPointer();
    }
  }
}
