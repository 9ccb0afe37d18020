/*
 * Abstract managed base for a native graphics device. It declares the device's operations: view
 * creation, insertion and removal; invalidation and updates; size, palette and display-change
 * notifications; and the background color and logical palette. It also provides two static getters
 * that turn a native 256-entry palette table into System.Drawing.Color values. ImpDevice is the
 * concrete subclass, and its constructor only forwards the native pointer and ownership flag.
 */
using System;
using System.Drawing;

using Teigha.Core;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.GraphicsInterface;
using Teigha.DatabaseServices;

namespace Teigha.GraphicsSystem
{
  [Wrapper("OdGsDevice")]
  public abstract partial class Device : RXObject
  {
    protected internal unsafe OdGsDevice* GetImpObj()
    { return (OdGsDevice*)UnmanagedObject.ToPointer(); }
    
    protected internal Device(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) { }
    public static unsafe Color[] LightPalette
    {
      get
      {
        // Points at a native table of packed 32-bit entries. The loop reads exactly 256 of them.
        UInt32* odPalette = GlobalFunctions.odcmAcadLightPalette();

        Color[] palette = new Color[256];
        for (int i = 0; i < 256; i++)
        {
          UInt32 odClr = odPalette[i];
          // Alpha comes from bits 24–31, red from bits 0–7 and green from bits 8–15. Blue is read
          // as the third byte in memory, which is bits 16–23 on a little-endian machine. For
          // example, 0x80332211 gives A=0x80, R=0x11, G=0x22, B=0x33.
          palette[i] = Color.FromArgb((Int32)(byte)(odClr >> 24),
            (Int32)(byte)odClr,
            (Int32)(byte)(((UInt16) odClr) >> 8),
            (Int32)(*(((byte*)odPalette) + i * 4 + 2)));
        }
        return palette;
      }
    }
    
    public static unsafe Color[] DarkPalette
    {
      get
      {
        // Same conversion as LightPalette, applied to the dark table.
        UInt32* odPalette = GlobalFunctions.odcmAcadDarkPalette();

        Color[] palette = new Color[256];
        for (int i = 0; i < 256; i++)
        {
          UInt32 odClr = odPalette[i];
          palette[i] = Color.FromArgb((Int32)(byte)(odClr >> 24),
            (Int32)(byte)odClr,
            (Int32)(byte)(((UInt16) odClr) >> 8),
            (Int32)(*(((byte*)odPalette) + i * 4 + 2)));
        }
        return palette;
      }
    }

    public abstract Context UserGiContext { get; set; }
    public abstract void Invalidate(Rectangle screenRect);
    public abstract void Invalidate();
    public abstract bool IsValid { get; }
    public abstract void Update(Rectangle pUpdatedRect);
    public abstract void Update();
    public abstract void OnSize(Teigha.DatabaseServices.Extents2d outputRect);
    public abstract void OnSize(Rectangle outputRect);
    public abstract void OnRealizeForegroundPalette();
    public abstract void OnRealizeBackgroundPalette();
    public abstract void OnDisplayChange(Int32 bitsPerPixel, Int32 xPixels, Int32 yPixels);
    public abstract View CreateView(ClientViewInfo pViewInfo, bool enableLayerVisibilityPerView);
    public abstract View CreateView(ClientViewInfo pViewInfo);
    public abstract View CreateView();
    public abstract void AddView(View pView);
    public abstract void InsertView(Int32 viewIndex, View pView);
    public abstract Model CreateModel();
    public abstract bool EraseView(Int32 viewIndex);
    public abstract bool EraseView(View pView);
    public abstract void EraseAllViews();
    public abstract int NumViews { get; }
    public abstract View ViewAt(int viewIndex);
    public abstract Color BackgroundColor { get; set; }

    public abstract void SetLogicalPalette(Color[] logicalPalette);
  }

  
  public partial class ImpDevice : Device
  {
    /// <summary>
    /// Passes the pointer and auto-delete flag straight through to Device.
    /// </summary>
    protected internal ImpDevice(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete) { }
  }
}
