/*
 * Wraps native table content. The parameterless constructor starts with a zero pointer and
 * autoDelete false, so no native object is attached.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbTableContent")]
  public partial class TableContent : DBObject
  {
    protected internal TableContent()
      : base(IntPtr.Zero, false)
    {
    }

    protected internal TableContent(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
