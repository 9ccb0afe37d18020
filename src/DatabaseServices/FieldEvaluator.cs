using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Evaluates fields of one kind; loaders hand them out.
  /// </summary>
  public abstract partial class FieldEvaluator : RXObject
  {
  }
}
