namespace Teigha.DatabaseServices
{
  public sealed partial class Database : Teigha.Runtime.RXObject
  {
  }
}
