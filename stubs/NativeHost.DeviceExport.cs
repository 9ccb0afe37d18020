// Stand-in for the host application: its part in the graphics system and the exporters. It creates
// native views, drawing contexts and GS modules, drives a device the way a host's window does (sizing,
// updating, adding views, colours), has a module announce its events, and fills in what an exporter's
// caller cannot: the layouts a PDF export leaves out, the pages and fonts of a DWF export.
using System;

namespace StandIn
{
  public static unsafe partial class NativeHost
  {
    /// <summary>A new native GS view.</summary>
    public static IntPtr NewGsView()
    {
      return (IntPtr)Module1.NewGsView();
    }

    /// <summary>A new native drawing context on the database, as a host hands it to a device.</summary>
    public static IntPtr NewGiContext(IntPtr database)
    {
      return (IntPtr)Module1.NewNative(new ContextState(database, false));
    }

    /// <summary>A new native GS module.</summary>
    public static IntPtr NewGsModule()
    {
      return (IntPtr)Module1.NewGsModule();
    }

    /// <summary>The module tells its reactors that it created a view.</summary>
    public static void GsModuleViewWasCreated(IntPtr module, IntPtr view)
    {
      Module1.GsModuleFireViewWasCreated((OdGsModule*)module, (OdGsView*)view);
    }

    /// <summary>The module tells its reactors that a view is about to go.</summary>
    public static void GsModuleViewToBeDestroyed(IntPtr module, IntPtr view)
    {
      Module1.GsModuleFireViewToBeDestroyed((OdGsModule*)module, (OdGsView*)view);
    }

    /// <summary>The module tells its reactors that it is about to be unloaded.</summary>
    public static void GsModuleUnload(IntPtr module)
    {
      Module1.GsModuleFireGsToBeUnloaded((OdGsModule*)module);
    }

    private static OdGsDCRect DCRect(int left, int top, int right, int bottom)
    {
      OdGsDCRect rect;
      rect.xmin = left;
      rect.ymin = top;
      rect.xmax = right;
      rect.ymax = bottom;
      return rect;
    }

    /// <summary>Tells the device its window's new size in pixels.</summary>
    public static void DeviceOnSize(IntPtr device, int left, int top, int right, int bottom)
    {
      OdGsDCRect rect = DCRect(left, top, right, bottom);
      Module1.GsDeviceOnSize((OdGsDevice*)device, &rect);
    }

    /// <summary>Tells the device its output's new size in device units.</summary>
    public static void DeviceOnSize(IntPtr device, double xmin, double ymin, double xmax, double ymax)
    {
      OdGsDCRectDouble rect;
      rect.xmin = xmin;
      rect.ymin = ymin;
      rect.xmax = xmax;
      rect.ymax = ymax;
      Module1.GsDeviceOnSize((OdGsDevice*)device, &rect);
    }

    /// <summary>Has the device update all of its output.</summary>
    public static void DeviceUpdate(IntPtr device)
    {
      Module1.GsDeviceUpdate((OdGsDevice*)device, null);
    }

    /// <summary>Has the device update a rectangle of its output.</summary>
    public static void DeviceUpdate(IntPtr device, int left, int top, int right, int bottom)
    {
      OdGsDCRect rect = DCRect(left, top, right, bottom);
      Module1.GsDeviceUpdate((OdGsDevice*)device, &rect);
    }

    /// <summary>Marks all of the device's output invalid.</summary>
    public static void DeviceInvalidate(IntPtr device)
    {
      Module1.GsDeviceInvalidate((OdGsDevice*)device);
    }

    /// <summary>Marks a rectangle of the device's output invalid.</summary>
    public static void DeviceInvalidate(IntPtr device, int left, int top, int right, int bottom)
    {
      OdGsDCRect rect = DCRect(left, top, right, bottom);
      Module1.GsDeviceInvalidate((OdGsDevice*)device, &rect);
    }

    public static bool DeviceIsValid(IntPtr device)
    {
      return Module1.GsDeviceIsValid((OdGsDevice*)device);
    }

    public static void DeviceAddView(IntPtr device, IntPtr view)
    {
      Module1.GsDeviceAddView((OdGsDevice*)device, (OdGsView*)view);
    }

    public static bool DeviceEraseView(IntPtr device, IntPtr view)
    {
      return Module1.GsDeviceEraseView((OdGsDevice*)device, (OdGsView*)view);
    }

    public static bool DeviceEraseView(IntPtr device, int viewIndex)
    {
      return Module1.GsDeviceEraseView((OdGsDevice*)device, viewIndex);
    }

    public static int DeviceNumViews(IntPtr device)
    {
      return Module1.GsDeviceNumViews((OdGsDevice*)device);
    }

    public static IntPtr DeviceViewAt(IntPtr device, int viewIndex)
    {
      return (IntPtr)Module1.GsDeviceViewAt((OdGsDevice*)device, viewIndex);
    }

    /// <summary>Sets the device's background colour (0xAABBGGRR); false when the device refuses it.</summary>
    public static bool DeviceSetBackgroundColor(IntPtr device, uint color)
    {
      return Module1.GsDeviceSetBackgroundColor((OdGsDevice*)device, color);
    }

    /// <summary>The device's background colour (0xAABBGGRR).</summary>
    public static uint DeviceBackgroundColor(IntPtr device)
    {
      return Module1.GsDeviceGetBackgroundColor((OdGsDevice*)device);
    }

    /// <summary>Hands the device the window's logical palette (0xAABBGGRR entries).</summary>
    public static void DeviceSetLogicalPalette(IntPtr device, uint[] palette)
    {
      fixed (uint* colors = palette)
        Module1.GsDeviceSetLogicalPalette((OdGsDevice*)device, colors, palette.Length);
    }

    /// <summary>Leaves a layout out of a PDF export.</summary>
    public static void PdfExcludeLayout(IntPtr pdfExportParams, string layout)
    {
      OdString* name = Module1.ArrayAppend(&((PDFExportParams*)pdfExportParams)->excludedLayouts);
      Module1.OdStringSet(name, layout);
    }

    /// <summary>Adds an empty page to a DWF export.</summary>
    public static void DwfAddPage(IntPtr dwfExportParams)
    {
      Module1.ArrayAppend(&((DwExportParams*)dwfExportParams)->pageDataSet);
    }

    /// <summary>Adds a font to the page data of a DWF export.</summary>
    public static void DwfAddFont(IntPtr pageData, string fontName)
    {
      DwfPageData.FontResource* font = Module1.ArrayAppend(&((DwfPageData*)pageData)->fonts);
      Module1.OdStringSet(&font->name, fontName);
    }
  }
}
