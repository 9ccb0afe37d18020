/*
 * Wraps a native non-entity traits object, handing its pointer and ownership flag to the
 * drawable-traits base.
 */
using System;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiNonEntityTraits")]
  public abstract partial class NonEntityTraits : DrawableTraits
  {
    protected internal NonEntityTraits(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
