/*
 * Wraps a native highlight overrule and sets its filtering mode. The custom and no-filter setters
 * write 1 or 0 into the int at byte offset 8 of the native object. SetIdFilter passes the ids to a
 * Module1 helper.
 */
using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbHighlightOverrule")]
  public abstract partial class HighlightOverrule : Overrule
  {
    /// <summary>
    /// Used internally by the wrapper code, should not be called directly.
    /// </summary>
    internal HighlightOverrule(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdDbHighlightOverrule* GetImpObj()
    {
      return (OdDbHighlightOverrule*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// This writes native memory directly, so it depends on the native object's field layout.
    /// </summary>
    public sealed override unsafe void SetCustomFilter()
    {
      *(int*)((byte*)GetImpObj() + 8) = 1;
    }

    public sealed override unsafe void SetIdFilter(ObjectId[] ids)
    {
      Module1.HighlightOverrule_SetIdFilter((MgHighlightOverruleBase*)GetImpObj(), ids);
    }

    public sealed override unsafe void SetNoFilter()
    {
      *(int*)((byte*)GetImpObj() + 8) = 0;
    }
  }
}
