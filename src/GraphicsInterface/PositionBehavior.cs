namespace Teigha.GraphicsInterface
{
  /// <summary>How geometry keeps its position on the screen.</summary>
  public enum PositionBehavior
  {
  }
}
