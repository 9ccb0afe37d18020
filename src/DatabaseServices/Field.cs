/*
 * Wraps a native field as a database object; the constructor hands pointer and autoDelete to
 * DBObject.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbField")]
  public partial class Field : DBObject
  {
    protected internal Field(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
