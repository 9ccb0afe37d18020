namespace Teigha.GraphicsInterface
{
  /// <summary>How shadows are rendered.</summary>
  public enum ShadowMode
  {
  }
}
