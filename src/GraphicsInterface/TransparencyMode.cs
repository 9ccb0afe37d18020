namespace Teigha.GraphicsInterface
{
  /// <summary>How an image's alpha channel is used.</summary>
  public enum TransparencyMode
  {
  }
}
