namespace Teigha.DatabaseServices
{
  public sealed partial class IdMapping : Teigha.Runtime.RXObject
  {
  }
}
