using System;

namespace Teigha.Runtime
{
  /// <summary>
  /// A loaded native module (OdRxModule).
  /// </summary>
  [Wrapper("OdRxModule")]
  public partial class ImpModule : RXObject
  {
    protected internal ImpModule(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
