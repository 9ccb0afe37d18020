/*
 * Wraps a native subentity overrule and seals the filter setters it inherits from Overrule.
 * SetCustomFilter and SetNoFilter write 1 and 0 into the same int at byte offset 8 of the native
 * object. SetIdFilter passes the id array to a native routine.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  [Teigha.Runtime.Wrapper("OdDbSubentityOverrule")]
  public abstract partial class SubentityOverrule : Teigha.Runtime.Overrule
  {
    internal SubentityOverrule(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdDbSubentityOverrule* GetImpObj()
    {
      return (OdDbSubentityOverrule*)UnmanagedObject.ToPointer();
    }

    public override sealed unsafe void SetCustomFilter()
    {
      *(int*)(UnmanagedObject.ToInt64() + 8) = 1;
    }

    public override sealed unsafe void SetIdFilter(ObjectId[] ids)
    {
      Module1.SubentityOverrule_SetIdFilter((NativeSubentityOverruleHandle*)GetImpObj(), ids);
    }

    public override sealed unsafe void SetNoFilter()
    {
      *(int*)(UnmanagedObject.ToInt64() + 8) = 0;
    }

  }
}
