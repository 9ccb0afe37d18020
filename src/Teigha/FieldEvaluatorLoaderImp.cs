/*
 * Field evaluator loader whose two lookups return null for every id and field, so it never
 * supplies an evaluator.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  internal unsafe class FieldEvaluatorLoaderImp : FieldEvaluatorLoader
  {
    public override FieldEvaluator GetEvaluator(string pszEvalId)
    {
      return null;
    }
    public override FieldEvaluator FindEvaluator(Field pField, ref string pszEvalId)
    {
      return null;
    }
  }
}
