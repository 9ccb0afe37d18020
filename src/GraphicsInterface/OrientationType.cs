namespace Teigha.GraphicsInterface
{
  /// <summary>The orientation of a shell or mesh's faces.</summary>
  public enum OrientationType
  {
  }
}
