namespace Teigha.GraphicsInterface
{
  /// <summary>The line type of an edge style (native OdGiEdgeStyle::LineType).</summary>
  public enum Linetype
  {
  }
}
