namespace Teigha.GraphicsInterface
{
  /// <summary>How geometry keeps its orientation to the screen.</summary>
  public enum OrientationBehavior
  {
  }
}
