namespace Teigha.DatabaseServices
{
  public sealed partial class ObjectIdCollection : Teigha.Runtime.DisposableWrapper
  {
  }
}
