/*
 * Abstract database object wrapper for native underlay definitions, constructed only by subclasses
 * or this assembly.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbUnderlayDefinition")]
  public abstract partial class UnderlayDefinition : DBObject
  {
    protected internal UnderlayDefinition(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
