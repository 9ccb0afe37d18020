using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  // Shell (filers-host): the members src/Module1.cs calls; the entities area writes the class.
  public abstract partial class FieldEvaluator
  {
    public abstract void Initialize(Field field);
    public abstract void Compile(Field field, Database database, FieldResult result);
    public abstract void Evaluate(Field field, int context, Database database, FieldResult result);
  }
}
