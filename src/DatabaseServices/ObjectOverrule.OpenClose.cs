/*
 * Default open and close handling for an object overrule: each method passes the object to the
 * native base behaviour and throws through CheckResult when the status is not eOk.
 */
namespace Teigha.DatabaseServices
{
  public abstract partial class ObjectOverrule
  {
    public virtual unsafe void Open(DBObject dbObject, OpenMode mode)
    {
      Module1.CheckResult(Module1.ObjectOverrule_BaseOpen((MgObjectOverrule*)GetImpObj(), dbObject.GetImpObj(), (OdDb.OpenMode)mode));
    }

    public virtual unsafe void Close(DBObject dbObject)
    {
      Module1.CheckResult(Module1.ObjectOverrule_BaseClose((MgObjectOverrule*)GetImpObj(), dbObject.GetImpObj()));
    }
  }
}
