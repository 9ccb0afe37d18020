/*
 * Wraps a native shadow parameters object; the constructor hands the pointer and ownership flag to
 * the base wrapper.
 */
using System;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiShadowParameters")]
  public partial class ShadowParameters : RXObject
  {
    protected internal ShadowParameters(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
