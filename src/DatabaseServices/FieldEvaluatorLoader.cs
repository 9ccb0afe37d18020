using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Hands out the field evaluators of a module: by evaluator id, or the one that evaluates a field.
  /// </summary>
  public abstract partial class FieldEvaluatorLoader : RXObject
  {
    public abstract FieldEvaluator GetEvaluator(string pszEvalId);

    public abstract FieldEvaluator FindEvaluator(Field pField, ref string pszEvalId);
  }
}
