using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// The result of evaluating a field (OdFdFieldResult).
  /// </summary>
  public abstract partial class FieldResult : RXObject
  {
    protected FieldResult()
    {
    }

    protected internal FieldResult(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
