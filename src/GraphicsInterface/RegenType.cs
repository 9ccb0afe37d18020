namespace Teigha.GraphicsInterface
{
  /// <summary>The kind of regeneration a drawable is drawn for.</summary>
  public enum RegenType
  {
  }
}
