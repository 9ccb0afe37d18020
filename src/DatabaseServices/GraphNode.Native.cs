/*
 * Wraps an existing native graph node, passing the pointer and the autoDelete flag to the base
 * wrapper.
 */
using System;

namespace Teigha.DatabaseServices
{
  public partial class GraphNode
  {
    protected internal GraphNode(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
