namespace Teigha.GraphicsSystem
{
  /// <summary>
  /// What a client tells a device of the view it asks for.
  /// </summary>
  public partial class ClientViewInfo
  {
  }
}
