/*
 * Wraps the native transform overrule and seals its three filter setters. The custom and no-filter
 * choices write 1 or 0 straight into the int at byte offset 8 of the native object; the id filter
 * goes through a native call. Because those first two share one slot, the last one called wins.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Teigha.Runtime.Wrapper("OdDbTransformOverrule")]
  public abstract partial class TransformOverrule :
    Teigha.Runtime.Overrule
  {
    internal TransformOverrule(System.IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdDbTransformOverrule* GetImpObj()
    {
      return (OdDbTransformOverrule*)UnmanagedObject.ToPointer();
    }

    public sealed override unsafe void SetCustomFilter()
    {
      *(int*)((byte*)GetImpObj() + 8) = 1;
    }

    public sealed override unsafe void SetIdFilter(Teigha.DatabaseServices.ObjectId[] ids)
    {
      NativeMethods.SetIdFilter(GetImpObj(), ids);
    }

    public sealed override unsafe void SetNoFilter()
    {
      *(int*)((byte*)GetImpObj() + 8) = 0;
    }
  }
}
