using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Evaluates fields of one kind; loaders hand them out, and the native field engine calls them back.
  /// </summary>
  public abstract partial class FieldEvaluator : RXObject
  {
    public abstract void Initialize(Field field);

    public abstract void Compile(Field field, Database database, FieldResult result);

    public abstract void Evaluate(Field field, int context, Database database, FieldResult result);
  }
}
