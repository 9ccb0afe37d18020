/*
 * Abstract entity wrapper for native underlay references, constructed only by subclasses or this
 * assembly.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbUnderlayReference")]
  public abstract partial class UnderlayReference : Entity
  {
    protected internal UnderlayReference(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
