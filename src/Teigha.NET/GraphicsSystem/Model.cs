/*
 * Wraps a native graphics model, built by RXObject.Create through its two-argument constructor.
 */
using System;
using Teigha.Runtime;

namespace Teigha.GraphicsSystem
{
  [Wrapper("OdGsModel")]
  public partial class Model : RXObject
  {
    protected internal Model(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
