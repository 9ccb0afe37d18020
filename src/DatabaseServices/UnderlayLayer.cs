/*
 * Wraps a native underlay layer and can own a copy of one. CopyFromUnmanagedObject allocates
 * native memory, copy-constructs the layer there and returns a wrapper with autoDelete true.
 * DeleteUnmanagedObject later runs the native destructor and frees that memory.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  [Teigha.Runtime.Wrapper("OdUnderlayLayer")]
  public class UnderlayLayer :
    Teigha.Runtime.DisposableWrapper
  {
    internal unsafe OdUnderlayLayer* GetImpObj()
    {
      return (OdUnderlayLayer*)UnmanagedObject.ToPointer();
    }

    internal UnderlayLayer(System.IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal static unsafe Teigha.DatabaseServices.UnderlayLayer CopyFromUnmanagedObject(System.IntPtr unmanagedPointer)
    {
      OdUnderlayLayer* memory = (OdUnderlayLayer*)NativeMethods.@new(4u);
      OdUnderlayLayer* copy;
      bool constructed = false;
      try
      {
        // If allocation returned null, copy is null and the wrapper holds a null pointer, which
        // DeleteUnmanagedObject skips.
        copy = memory != null
          ? NativeMethods.CopyConstructUnderlayLayer(memory, (OdUnderlayLayer*)unmanagedPointer.ToPointer())
          : null;
        constructed = true;
      }
      finally
      {
        // constructed stays false only when the copy constructor throws, so the raw allocation is
        // freed before the exception leaves; on success the returned wrapper takes over the
        // memory.
        if (!constructed)
        {
          NativeMethods.delete((void*)memory);
        }
      }
      return new UnderlayLayer(new System.IntPtr((void*)copy), true);
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      OdUnderlayLayer* layer = GetImpObj();
      if (layer != null)
      {
        NativeMethods.DestructUnderlayLayer(layer);
        NativeMethods.delete((void*)layer);
      }
    }
  }
}
