using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  // Shell (filers-host): the base of FieldResultImp that src/Module1.cs makes; the entities area writes it.
  public abstract partial class FieldResult : RXObject
  {
    protected internal FieldResult(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }

  public partial class FieldResultImp : FieldResult
  {
    internal unsafe FieldResultImp(OdFdFieldResult* result)
      : base(new IntPtr(result), false)
    {
    }
  }
}
