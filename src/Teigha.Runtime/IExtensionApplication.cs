namespace Teigha.Runtime
{
  public partial interface IExtensionApplication
  {
  }
}
