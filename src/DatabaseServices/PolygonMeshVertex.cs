/*
 * Wraps a native polygon mesh vertex as a vertex entity, passing pointer and autoDelete to Vertex.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("AcDbPolygonMeshVertex")]
  public partial class PolygonMeshVertex : Vertex
  {
    protected internal PolygonMeshVertex(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
