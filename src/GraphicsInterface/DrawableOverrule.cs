/*
 * Wraps a native drawable overrule and seals three of the inherited filter setters.
 * SetCustomFilter stores 1 and SetNoFilter stores 0 in the same int at byte offset 8 of the native
 * object. SetIdFilter hands the id array to a native routine.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.GraphicsInterface
{
  [Teigha.Runtime.Wrapper("OdGiDrawableOverrule")]
  public abstract partial class DrawableOverrule : Teigha.Runtime.Overrule
  {
    internal unsafe OdGiDrawableOverrule* GetImpObj()
    {
      return (OdGiDrawableOverrule*)UnmanagedObject.ToPointer();
    }

    internal DrawableOverrule(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public override sealed unsafe void SetCustomFilter()
    {
      *(int*)(UnmanagedObject.ToInt64() + 8) = 1;
    }

    public override sealed unsafe void SetIdFilter(Teigha.DatabaseServices.ObjectId[] ids)
    {
      Module1.DrawableOverrule_SetIdFilter((NativeDrawableOverruleHandle*)GetImpObj(), ids);
    }

    public override sealed unsafe void SetNoFilter()
    {
      *(int*)(UnmanagedObject.ToInt64() + 8) = 0;
    }
  }
}
