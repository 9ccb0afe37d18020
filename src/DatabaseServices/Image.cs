/*
 * Abstract entity wrapper for native images; only subclasses or this assembly can construct it.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbImage")]
  public abstract partial class Image : Entity
  {
    protected internal Image(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
