namespace Teigha.GraphicsInterface
{
  /// <summary>How geometry keeps its size on the screen.</summary>
  public enum ScaleBehavior
  {
  }
}
