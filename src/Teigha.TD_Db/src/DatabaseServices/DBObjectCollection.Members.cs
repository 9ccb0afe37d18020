namespace Teigha.DatabaseServices
{
  public partial class DBObjectCollection : Teigha.Runtime.DisposableWrapper
  {
  }
}
