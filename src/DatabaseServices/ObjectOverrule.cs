using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbObjectOverrule")]
  public abstract partial class ObjectOverrule : Overrule
  {
    protected ObjectOverrule()
      : base("OdDbObjectOverrule")
    {
    }

    internal ObjectOverrule(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public virtual unsafe void Erase(DBObject dbObject, bool erasing)
    {
      Module1.CheckResult(Module1.MgObjectOverrule_EraseBase((MgObjectOverrule*)GetImpObj(), dbObject.GetImpObj(), erasing));
    }
  }
}
