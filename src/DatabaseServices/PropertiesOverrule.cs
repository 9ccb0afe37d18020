/*
 * Managed overrule for object properties, created under the native class name
 * OdDbPropertiesOverrule, and subclasses cannot replace its three filter setters. SetIdFilter
 * passes the id array for this overrule to Module1.SetOverruleIds.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbPropertiesOverrule")]
  public abstract partial class PropertiesOverrule : Overrule
  {
    protected PropertiesOverrule()
      : base("OdDbPropertiesOverrule")
    {
    }

    internal PropertiesOverrule(System.IntPtr unmanagedPointer, bool autoDelete)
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
  }
}
