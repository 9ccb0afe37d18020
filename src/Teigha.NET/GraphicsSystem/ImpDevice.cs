/*
 * Implements the graphics device by passing each call on to its native device. Screen rectangles
 * are turned into the native integer rectangle by DCRect, and extents into a double rectangle.
 * Colours are packed into a 32-bit word with red in the low byte and alpha in the high byte. Views
 * and models the device creates come back as wrappers that own and release their native object.
 * Views and contexts it only hands out are wrapped without owning them.
 */
using System;
using System.Drawing;
using Teigha.DatabaseServices;
using Teigha.GraphicsInterface;
using Teigha.Runtime;

namespace Teigha.GraphicsSystem
{
  public partial class ImpDevice
  {
    /// <summary>
    /// Rectangle's Right and Bottom are X + Width and Y + Height, so a rectangle at (10, 20) of
    /// size 100 x 50 gives xmin 10, ymin 20, xmax 110, ymax 70.
    /// </summary>
    private static OdGsDCRect DCRect(Rectangle rect)
    {
      OdGsDCRect dcRect;
      dcRect.xmin = rect.Left;
      dcRect.ymin = rect.Top;
      dcRect.xmax = rect.Right;
      dcRect.ymax = rect.Bottom;
      return dcRect;
    }

    public override unsafe Context UserGiContext
    {
      get { return (Context)RXObject.Create((OdRxObject*)Module1.GsDeviceUserGiContext(GetImpObj())); }
      // A null context is passed on as a null native pointer rather than dereferenced.
      set { Module1.GsDeviceSetUserGiContext(GetImpObj(), value == null ? null : value.GetImpObj()); }
    }

    public override unsafe void Invalidate(Rectangle screenRect)
    {
      OdGsDCRect rect = DCRect(screenRect);
      // The address of the local rectangle is valid only for the duration of this call.
      Module1.GsDeviceInvalidate(GetImpObj(), &rect);
    }

    public override unsafe void Invalidate()
    {
      Module1.GsDeviceInvalidate(GetImpObj());
    }

    public override unsafe bool IsValid
    {
      get { return Module1.GsDeviceIsValid(GetImpObj()); }
    }

    public override unsafe void Update(Rectangle pUpdatedRect)
    {
      OdGsDCRect rect = DCRect(pUpdatedRect);
      Module1.GsDeviceUpdate(GetImpObj(), &rect);
    }

    public override unsafe void Update()
    {
      Module1.GsDeviceUpdate(GetImpObj(), null);
    }

    public override unsafe void OnSize(Extents2d outputRect)
    {
      // The extents' corners are copied as doubles, so fractional device coordinates reach the
      // native side unrounded, unlike the Rectangle overload.
      OdGsDCRectDouble rect;
      rect.xmin = outputRect.m_min.x;
      rect.ymin = outputRect.m_min.y;
      rect.xmax = outputRect.m_max.x;
      rect.ymax = outputRect.m_max.y;
      Module1.GsDeviceOnSize(GetImpObj(), &rect);
    }

    public override unsafe void OnSize(Rectangle outputRect)
    {
      OdGsDCRect rect = DCRect(outputRect);
      Module1.GsDeviceOnSize(GetImpObj(), &rect);
    }

    public override unsafe void OnRealizeForegroundPalette()
    {
      Module1.GsDeviceOnRealizeForegroundPalette(GetImpObj());
    }

    public override unsafe void OnRealizeBackgroundPalette()
    {
      Module1.GsDeviceOnRealizeBackgroundPalette(GetImpObj());
    }

    public override unsafe void OnDisplayChange(int bitsPerPixel, int xPixels, int yPixels)
    {
      Module1.GsDeviceOnDisplayChange(GetImpObj(), bitsPerPixel, xPixels, yPixels);
    }

    public override unsafe View CreateView(ClientViewInfo pViewInfo, bool enableLayerVisibilityPerView)
    {
      // The view is wrapped with autoDelete true, so disposing the wrapper releases the native
      // view.
      return (View)RXObject.Create(new IntPtr(Module1.GsDeviceCreateView(GetImpObj(), enableLayerVisibilityPerView)), true);
    }

    public override View CreateView(ClientViewInfo pViewInfo)
    {
      return CreateView(pViewInfo, false);
    }

    public override View CreateView()
    {
      // With no arguments, the view has no view info and no per-view layer visibility.
      return CreateView(null, false);
    }

    public override unsafe void AddView(View pView)
    {
      // A null view throws when its native pointer is read, before the native device is called.
      Module1.GsDeviceAddView(GetImpObj(), pView.GetImpObj());
    }

    public override unsafe void InsertView(int viewIndex, View pView)
    {
      Module1.GsDeviceInsertView(GetImpObj(), viewIndex, pView.GetImpObj());
    }

    public override unsafe Model CreateModel()
    {
      return (Model)RXObject.Create(new IntPtr(Module1.GsDeviceCreateModel(GetImpObj())), true);
    }

    public override unsafe bool EraseView(int viewIndex)
    {
      return Module1.GsDeviceEraseView(GetImpObj(), viewIndex);
    }

    public override unsafe bool EraseView(View pView)
    {
      return Module1.GsDeviceEraseView(GetImpObj(), pView.GetImpObj());
    }

    public override unsafe void EraseAllViews()
    {
      Module1.GsDeviceEraseAllViews(GetImpObj());
    }

    public override unsafe int NumViews
    {
      get { return Module1.GsDeviceNumViews(GetImpObj()); }
    }

    public override unsafe View ViewAt(int viewIndex)
    {
      // The view is wrapped without ownership, since it stays in the device's list.
      return (View)RXObject.Create((OdRxObject*)Module1.GsDeviceViewAt(GetImpObj(), viewIndex));
    }

    public override unsafe Color BackgroundColor
    {
      get
      {
        uint color = Module1.GsDeviceGetBackgroundColor(GetImpObj());
        // The native word keeps red in byte 0, green in byte 1, blue in byte 2 and alpha in byte
        // 3. So 0x80FF0000 reads as alpha 0x80, red 0, green 0, blue 0xFF: blue at half opacity.
        return Color.FromArgb((byte)(color >> 24), (byte)color, (byte)(color >> 8), (byte)(color >> 16));
      }
      set
      {
        // This is the reverse of the getter: opaque red (A 255, R 255, G 0, B 0) packs to
        // 0xFF0000FF.
        uint color = value.R | ((uint)value.G << 8) | ((uint)value.B << 16) | ((uint)value.A << 24);
        Module1.GsDeviceSetBackgroundColor(GetImpObj(), color);
      }
    }

    public override unsafe void SetLogicalPalette(Color[] logicalPalette)
    {
      // Each entry is packed the same way as the background colour. A null palette throws on
      // Length before anything reaches the native side.
      uint[] palette = new uint[logicalPalette.Length];
      for (int i = 0; i < palette.Length; i++)
        palette[i] = logicalPalette[i].R | ((uint)logicalPalette[i].G << 8) | ((uint)logicalPalette[i].B << 16) | ((uint)logicalPalette[i].A << 24);
      // The managed array is pinned so the collector cannot move it while the native device reads
      // it. Its length goes along because the native side receives only a pointer.
      fixed (uint* colors = palette)
        Module1.GsDeviceSetLogicalPalette(GetImpObj(), colors, palette.Length);
    }
  }
}
