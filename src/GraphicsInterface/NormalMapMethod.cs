namespace Teigha.GraphicsInterface
{
  /// <summary>How a normal map's texture is read.</summary>
  public enum NormalMapMethod
  {
  }
}
