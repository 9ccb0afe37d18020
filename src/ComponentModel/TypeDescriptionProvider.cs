namespace Teigha.ComponentModel
{
  /// <summary>
  /// The type description provider that the wrappers name for their property grids.
  /// </summary>
  public partial class TypeDescriptionProvider<T> : System.ComponentModel.TypeDescriptionProvider
  {
  }
}
