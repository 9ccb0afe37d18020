namespace Teigha.GraphicsInterface
{
  /// <summary>How a sub-entity casts and receives shadows.</summary>
  public enum ShadowFlags
  {
  }
}
