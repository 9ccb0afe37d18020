using System;

namespace Teigha.GraphicsSystem
{
  public abstract partial class Device
  {
    /// <summary>
    /// A device of the caller's own: its native device calls the overrides back.
    /// </summary>
    protected unsafe Device()
      : this(new IntPtr(Module1.NewMgDevice()), true)
    {
      // Links the native device to this object so its calls reach the overrides. GetImpObj works
      // here because base() has already stored the pointer.
      Module1.AttachMgDevice((OdMgDevice*)GetImpObj(), this);
    }

    /// <summary>
    /// Released through the device release call, not a plain delete.
    /// </summary>
    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.GsDeviceRelease(GetImpObj());
    }
  }
}
