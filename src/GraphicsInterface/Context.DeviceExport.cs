using System;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  // Partial shell of the graphics area's Context (Teigha.NET/GraphicsInterface/Context.cs): only
  // what the device's callbacks call, until that file is in the build.
  [Wrapper("OdGiContext")]
  public abstract partial class Context : RXObject
  {
    protected Context(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) {}

    internal unsafe OdGiContext* GetImpObj()
    { return (OdGiContext*)UnmanagedObject.ToPointer(); }
  }
}
