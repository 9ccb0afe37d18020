/*
 * Managed overrule for erasing database objects, created under the native class name
 * OdDbObjectOverrule. Subclasses cannot replace the three filter setters. Erase runs the native
 * base erase for the given object and passes its result to Module1.CheckResult.
 */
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

    /// <summary>
    /// Wraps an existing native overrule.
    /// </summary>
    internal ObjectOverrule(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public sealed override unsafe void SetCustomFilter()
    {
      *(int*)((byte*)GetImpObj() + 8) = 1;
    }

    public sealed override unsafe void SetIdFilter(ObjectId[] ids)
    {
      Module1.SetOverruleIds(GetImpObj(), ids);
    }

    public sealed override unsafe void SetNoFilter()
    {
      *(int*)((byte*)GetImpObj() + 8) = 0;
    }

    public virtual unsafe void Erase(DBObject dbObject, bool erasing)
    {
      Module1.CheckResult(Module1.MgObjectOverrule_EraseBase((MgObjectOverrule*)GetImpObj(), dbObject.GetImpObj(), erasing));
    }
  }
}
