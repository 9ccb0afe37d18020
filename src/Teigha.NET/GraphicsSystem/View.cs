/*
 * Wraps a native graphics view; GetImpObj gives its pointer typed as the native view the device
 * calls expect.
 */
using System;
using Teigha.Runtime;

namespace Teigha.GraphicsSystem
{
  [Wrapper("OdGsView")]
  public partial class View : RXObject
  {
    protected internal View(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGsView* GetImpObj()
    {
      return (OdGsView*)UnmanagedObject.ToPointer();
    }
  }
}
