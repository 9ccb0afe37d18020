using System;

namespace Teigha.Runtime
{
  /// <summary>
  /// Base of the wrappers of native runtime objects (OdRxObject).
  /// </summary>
  [Wrapper("OdRxObject")]
  public abstract partial class RXObject : DisposableWrapper
  {
    protected RXObject()
    {
    }

    protected internal RXObject(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
