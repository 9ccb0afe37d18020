using System.Collections.Generic;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// The nodes of a graph, in order.
  /// </summary>
  public sealed partial class GraphNodeCollection
  {
    private readonly List<GraphNode> m_nodes = new List<GraphNode>();

    public int Count
    {
      get { return m_nodes.Count; }
    }

    public GraphNode this[int index]
    {
      get { return m_nodes[index]; }
    }
  }
}
