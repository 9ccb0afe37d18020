namespace Teigha.GraphicsInterface
{
  /// <summary>When final gathering is done.</summary>
  public enum FinalGatheringMode
  {
  }
}
