/*
 * Reads and writes a native DWF image resource's color depth, width and height as ints at byte
 * offsets 4, 8 and 12 of its memory, without validation, so zero or negative values are stored as
 * given.
 */
using System;
using Teigha.Runtime;

namespace Teigha.Export_Import
{
  public sealed class DWFImageResource :
    Teigha.Runtime.DisposableWrapper
  {
    internal DWFImageResource(System.IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// The properties add their offsets to this pointer, so they are only valid while the wrapped
    /// native object exists.
    /// </summary>
    internal unsafe ImageResource* GetImpObj()
    {
      return (ImageResource*)UnmanagedObject.ToPointer();
    }

    public unsafe int ColorDepth
    {
      get
      {
        return *(int*)((byte*)GetImpObj() + 4);
      }
      set
      {
        *(int*)((byte*)GetImpObj() + 4) = value;
      }
    }

    public unsafe int Width
    {
      get
      {
        return *(int*)((byte*)GetImpObj() + 8);
      }
      set
      {
        *(int*)((byte*)GetImpObj() + 8) = value;
      }
    }

    public unsafe int Height
    {
      get
      {
        return *(int*)((byte*)GetImpObj() + 12);
      }
      set
      {
        *(int*)((byte*)GetImpObj() + 12) = value;
      }
    }
  }
}
