namespace Teigha.ComponentModel
{
  // Shell of the entities part's type description provider: the wrappers only name it in their attributes.
  public partial class TypeDescriptionProvider<T> : System.ComponentModel.TypeDescriptionProvider
  {
  }
}
