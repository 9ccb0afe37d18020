namespace Teigha.Runtime
{
  /// <summary>
  /// Describes a native runtime class.
  /// </summary>
  [Wrapper("OdRxClass")]
  public partial class RXClass : RXObject
  {
  }
}
