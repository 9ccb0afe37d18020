namespace Teigha.GraphicsInterface
{
  /// <summary>The mapping coordinates of vertex data.</summary>
  public enum MapChannel
  {
    AllChannels = 0,
    MapChannels = 1,
  }
}
