// Stand-in for the native CAD SDK: the graphics system. The only native device (OdGsDevice) is the
// OdMgDevice a managed Device creates: it keeps a handle to that Device and its virtual methods call
// the Module1 callbacks (MgDevice_GetUserGiContext..MgDevice_SetLogicalPalette). A GS module keeps its reactors and tells them of views created and destroyed
// and of its unloading; an OdMgGsReactor keeps a handle to its managed GsModule. No device that draws views is here.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Teigha.GraphicsSystem
{
  /// <summary>The native device of a managed Device: the handle to it stands behind the object's first word.</summary>
  internal struct OdMgDevice
  {
    internal IntPtr m_state;
    internal DeviceGcRoot m_device;
  }

  /// <summary>The native reactor of a managed GsModule: the handle to it at byte offset 8.</summary>
  internal struct OdMgGsReactor
  {
    internal IntPtr m_state;
    internal IntPtr m_module;
  }
}

// gcroot<Device>: a handle to the managed device.
internal struct DeviceGcRoot { internal IntPtr m_handle; }
// OdRxObjectImpl<OdMgDevice>, OdRxObjectImpl<OdMgGsReactor>.
internal struct OdMgDeviceImpl { internal IntPtr m_state; }
internal struct OdMgGsReactorImpl { internal IntPtr m_state; }

public struct OdGsDevice { internal IntPtr m_state; }
internal struct OdGsView { internal IntPtr m_state; }
internal struct OdGsModel { internal IntPtr m_state; }
internal struct OdGsModule { internal IntPtr m_state; }
internal struct OdGsReactor { internal IntPtr m_state; }

internal struct OdGsDCRect { internal int xmin, ymin, xmax, ymax; }
internal struct OdGsDCRectDouble { internal double xmin, ymin, xmax, ymax; }

internal sealed class GsModuleState : NativeState
{
  internal readonly List<IntPtr> Reactors = new List<IntPtr>();
  internal GsModuleState() : base("OdGsModule") { }
}

/// <summary>The host's colour palettes: 256 ODCOLORREF entries (red in the low byte) each.</summary>
internal static unsafe class GlobalFunctions
{
  private static uint* s_light;
  private static uint* s_dark;

  internal static uint* odcmAcadLightPalette()
  {
    return s_light != null ? s_light : s_light = AcadPalette(0xFFFFFF, 0x000000);
  }

  internal static uint* odcmAcadDarkPalette()
  {
    return s_dark != null ? s_dark : s_dark = AcadPalette(0x000000, 0xFFFFFF);
  }

  private static uint Rgb(int r, int g, int b)
  {
    return (uint)(r | (g << 8) | (b << 16));
  }

  // The AutoCAD colour index: entry 0 is the background, 7 the foreground; 1-6 the primaries;
  // 10-249 a 15 degree hue wheel in five shades, each full and half saturated; 250-255 greys.
  private static uint* AcadPalette(uint background, uint foreground)
  {
    uint* palette = (uint*)NativeMemory.Alloc(256 * sizeof(uint));
    palette[0] = background;
    palette[1] = Rgb(255, 0, 0);
    palette[2] = Rgb(255, 255, 0);
    palette[3] = Rgb(0, 255, 0);
    palette[4] = Rgb(0, 255, 255);
    palette[5] = Rgb(0, 0, 255);
    palette[6] = Rgb(255, 0, 255);
    palette[7] = foreground;
    palette[8] = Rgb(128, 128, 128);
    palette[9] = Rgb(192, 192, 192);
    int[] shades = { 255, 204, 153, 127, 76 };
    int[] sector = { 5, 3, 1 };
    for (int i = 10; i < 250; i++)
    {
      double hue = (i / 10 - 1) * 15 / 60.0;
      double value = shades[i % 10 / 2];
      double[] channel = new double[3];
      for (int c = 0; c < 3; c++)
      {
        // full-saturation channel of red (c = 0), green (1), blue (2) at this hue
        double k = (sector[c] + hue) % 6;
        double full = value * (1 - Math.Max(0, Math.Min(1, Math.Min(k, 4 - k))));
        channel[c] = i % 2 == 0 ? full : (value + full) / 2;
      }
      palette[i] = Rgb((int)channel[0], (int)channel[1], (int)channel[2]);
    }
    for (int i = 250; i < 256; i++)
    {
      int grey = (int)(51 + (i - 250) * 40.8);
      palette[i] = Rgb(grey, grey, grey);
    }
    return palette;
  }
}

internal static unsafe partial class Module1
{
  [System.Runtime.CompilerServices.ModuleInitializer]
  internal static void RegisterGraphicsSystem()
  {
    AddParents("OdMgDevice", "OdGsDevice", "OdMgGsReactor", "OdGsReactor");
  }

  /// <summary>The only native device is the OdMgDevice a managed Device makes.</summary>
  private static Teigha.GraphicsSystem.OdMgDevice* Mg(OdGsDevice* device)
  {
    return (Teigha.GraphicsSystem.OdMgDevice*)device;
  }

  /// <summary>The native device of a managed device; AttachMgDevice gives it the handle.</summary>
  internal static Teigha.GraphicsSystem.OdMgDevice* NewMgDevice()
  {
    return (Teigha.GraphicsSystem.OdMgDevice*)NewNative(new NativeState("OdMgDevice"));
  }

  internal static void AttachMgDevice(Teigha.GraphicsSystem.OdMgDevice* device, Teigha.GraphicsSystem.Device managed)
  {
    device->m_device.m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(managed));
  }

  // ~OdMgDevice: lets go of the managed device.
  internal static void MgDevice_Destroy(Teigha.GraphicsSystem.OdMgDevice* device)
  {
    if (device->m_device.m_handle != IntPtr.Zero)
      DeviceGcroot_Destroy(&device->m_device);
  }

  internal static void GsDeviceRelease(OdGsDevice* device)
  {
    MgDevice_Destroy(Mg(device));
    OdRxObjectRelease((OdRxObject*)device);
  }

  internal static OdGiContext* GsDeviceUserGiContext(OdGsDevice* device) { return MgDevice_GetUserGiContext(Mg(device)); }
  internal static void GsDeviceSetUserGiContext(OdGsDevice* device, OdGiContext* context) { MgDevice_SetUserGiContext(Mg(device), context); }
  internal static void GsDeviceInvalidate(OdGsDevice* device) { MgDevice_Invalidate(Mg(device)); }
  internal static void GsDeviceInvalidate(OdGsDevice* device, OdGsDCRect* screenRect) { MgDevice_Invalidate(Mg(device), screenRect); }
  internal static bool GsDeviceIsValid(OdGsDevice* device) { return MgDevice_IsValid(Mg(device)); }

  /// <summary>Updates the rectangle, or the whole device when it is null.</summary>
  internal static void GsDeviceUpdate(OdGsDevice* device, OdGsDCRect* updatedRect) { MgDevice_Update(Mg(device), updatedRect); }
  internal static void GsDeviceOnSize(OdGsDevice* device, OdGsDCRect* outputRect) { MgDevice_OnSize(Mg(device), outputRect); }
  internal static void GsDeviceOnSize(OdGsDevice* device, OdGsDCRectDouble* outputRect) { MgDevice_OnSize(Mg(device), outputRect); }
  internal static void GsDeviceOnRealizeForegroundPalette(OdGsDevice* device) { MgDevice_OnRealizeForegroundPalette(Mg(device)); }
  internal static void GsDeviceOnRealizeBackgroundPalette(OdGsDevice* device) { MgDevice_OnRealizeBackgroundPalette(Mg(device)); }
  internal static void GsDeviceOnDisplayChange(OdGsDevice* device, int bitsPerPixel, int xPixels, int yPixels) { MgDevice_OnDisplayChange(Mg(device), bitsPerPixel, xPixels, yPixels); }

  internal static OdGsView* GsDeviceCreateView(OdGsDevice* device, bool enableLayerVisibilityPerView)
  {
    // The device and enableLayerVisibilityPerView are ignored, and a bare view is returned. The
    // SDK's createView returns a view made by that device, with per-view layer visibility when
    // asked.
    return NewGsView();
  }

  internal static OdGsView* NewGsView()
  {
    return (OdGsView*)NewNative(new NativeState("OdGsView"));
  }

  internal static OdGsModel* GsDeviceCreateModel(OdGsDevice* device)
  {
    return (OdGsModel*)NewNative(new NativeState("OdGsModel"));
  }

  internal static void GsDeviceAddView(OdGsDevice* device, OdGsView* view) { MgDevice_AddView(Mg(device), view); }
  internal static void GsDeviceInsertView(OdGsDevice* device, int viewIndex, OdGsView* view) { MgDevice_InsertView(Mg(device), viewIndex, view); }
  internal static bool GsDeviceEraseView(OdGsDevice* device, OdGsView* view) { return MgDevice_EraseView(Mg(device), view); }
  internal static bool GsDeviceEraseView(OdGsDevice* device, int viewIndex) { return MgDevice_EraseView(Mg(device), viewIndex); }
  internal static void GsDeviceEraseAllViews(OdGsDevice* device) { MgDevice_EraseAllViews(Mg(device)); }
  internal static int GsDeviceNumViews(OdGsDevice* device) { return MgDevice_NumViews(Mg(device)); }
  internal static OdGsView* GsDeviceViewAt(OdGsDevice* device, int viewIndex) { return MgDevice_ViewAt(Mg(device), viewIndex); }
  internal static bool GsDeviceSetBackgroundColor(OdGsDevice* device, uint color) { return MgDevice_SetBackgroundColor(Mg(device), color); }
  internal static uint GsDeviceGetBackgroundColor(OdGsDevice* device) { return MgDevice_GetBackgroundColor(Mg(device)); }
  internal static void GsDeviceSetLogicalPalette(OdGsDevice* device, uint* logicalPalette, int numColors) { MgDevice_SetLogicalPalette(Mg(device), logicalPalette, numColors); }

  internal static OdGsModule* NewGsModule()
  {
    return (OdGsModule*)NewNative(new GsModuleState());
  }

  /// <summary>A reactor that tells the managed module of the native module's events.</summary>
  internal static Teigha.GraphicsSystem.OdMgGsReactor* NewMgGsReactor(Teigha.GraphicsSystem.GsModule module)
  {
    var reactor = (Teigha.GraphicsSystem.OdMgGsReactor*)NewNative(new NativeState("OdMgGsReactor"));
    reactor->m_module = GCHandle.ToIntPtr(GCHandle.Alloc(module));
    return reactor;
  }

  internal static void MgGsReactorRelease(Teigha.GraphicsSystem.OdMgGsReactor* reactor)
  {
    GCHandle.FromIntPtr(reactor->m_module).Free();
    GsReactor_Destroy((OdGsReactor*)reactor);
  }

  internal static void GsModuleAddReactor(OdGsModule* module, OdGsReactor* reactor)
  {
    State<GsModuleState>(module).Reactors.Add((IntPtr)reactor);
  }

  internal static void GsModuleRemoveReactor(OdGsModule* module, OdGsReactor* reactor)
  {
    State<GsModuleState>(module).Reactors.Remove((IntPtr)reactor);
  }

  private static IntPtr[] GsModuleReactors(OdGsModule* module)
  {
    return State<GsModuleState>(module).Reactors.ToArray();
  }

  internal static void GsModuleFireViewWasCreated(OdGsModule* module, OdGsView* view)
  {
    foreach (IntPtr reactor in GsModuleReactors(module))
      MgGsReactor_ViewWasCreated((Teigha.GraphicsSystem.OdMgGsReactor*)reactor, view);
  }

  internal static void GsModuleFireViewToBeDestroyed(OdGsModule* module, OdGsView* view)
  {
    foreach (IntPtr reactor in GsModuleReactors(module))
      MgGsReactor_ViewToBeDestroyed((Teigha.GraphicsSystem.OdMgGsReactor*)reactor, view);
  }

  internal static void GsModuleFireGsToBeUnloaded(OdGsModule* module)
  {
    foreach (IntPtr reactor in GsModuleReactors(module))
      MgGsReactor_GsToBeUnloaded((Teigha.GraphicsSystem.OdMgGsReactor*)reactor, module);
  }
}
