using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  // Shell (filers-host): what src/Module1.cs needs to cast to it; the entities area writes the class.
  [Wrapper("OdDbField")]
  public partial class Field : DBObject
  {
    protected internal Field(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
