/*
 * Wraps a native runtime class and exposes its pointer typed as the native class.
 */
using System;

namespace Teigha.Runtime
{
  public partial class RXClass
  {
    internal RXClass(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdRxClass* GetImpObj()
    {
      return (OdRxClass*)UnmanagedObject.ToPointer();
    }
  }
}
