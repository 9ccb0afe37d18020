using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// The result of evaluating a field (OdFdFieldResult).
  /// </summary>
  public abstract partial class FieldResult : RXObject
  {
  }
}
