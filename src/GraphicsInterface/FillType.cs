namespace Teigha.GraphicsInterface
{
  /// <summary>The fill of the geometry a sub-entity draws.</summary>
  public enum FillType
  {
  }
}
