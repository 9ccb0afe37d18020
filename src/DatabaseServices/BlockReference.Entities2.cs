using System;

namespace Teigha.DatabaseServices
{
  // Shell of the entities part's BlockReference: only the constructor that Table and MInsertBlock call.
  public partial class BlockReference : Entity
  {
    protected internal BlockReference(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
