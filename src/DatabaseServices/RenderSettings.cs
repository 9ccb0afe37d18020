/*
 * Wraps native render settings as a database object, passing pointer and autoDelete to DBObject.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbRenderSettings")]
  public partial class RenderSettings : DBObject
  {
    protected internal RenderSettings(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
