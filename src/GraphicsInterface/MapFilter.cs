namespace Teigha.GraphicsInterface
{
  /// <summary>The filter a material map's texture is sampled with.</summary>
  public enum MapFilter
  {
  }
}
