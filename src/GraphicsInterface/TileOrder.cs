namespace Teigha.GraphicsInterface
{
  /// <summary>The order image tiles are rendered in.</summary>
  public enum TileOrder
  {
  }
}
