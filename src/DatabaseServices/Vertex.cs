/*
 * Abstract entity wrapper for native vertices, built only by subclasses or this assembly.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbVertex")]
  public abstract partial class Vertex : Entity
  {
    protected internal Vertex(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
