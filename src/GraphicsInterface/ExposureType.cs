namespace Teigha.GraphicsInterface
{
  /// <summary>How a rendered image is exposed.</summary>
  public enum ExposureType
  {
  }
}
