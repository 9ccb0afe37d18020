/*
 * Checks in both directions how a managed Device subclass is wired to native code. Native calls
 * made through NativeHost on a device's UnmanagedObject must land in the overrides of
 * CallerDevice. A wrapper made from that same pointer by RXObject.Create must forward back into
 * them. CallerDevice records calls in its Log and public fields so each test can compare them with
 * what it expects. Other tests set and read back PDF and DWF export parameters, including their
 * layouts, pages, fonts and thumbnails, and check how assigning a collection adds to what a
 * property already holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using StandIn;
using Teigha.DatabaseServices;
using Teigha.Export_Import;
using Teigha.GraphicsInterface;
using Teigha.GraphicsSystem;
using Teigha.Runtime;
using Xunit;

namespace TD_Mgd.Tests
{
  /// <summary>
  /// Shares the xUnit collection named "runtime" with EntitiesTests, so xUnit does not run these
  /// tests in parallel with each other or with that class.
  /// </summary>
  [Collection("runtime")]
  public class DeviceExportTests
  {
    /// <summary>A caller's own device: it logs what the host asks of it.</summary>
    class CallerDevice : Device
    {
      /// <summary>
      /// Every call without a field of its own is appended here as text. IsValid reads the last
      /// entry and tests compare the whole sequence, so entries must keep the exact format shown.
      /// </summary>
      public readonly List<string> Log = new List<string>();
      /// <summary>
      /// Holds all of the device's views; the order here is the view index used by ViewAt,
      /// InsertView and EraseView(int).
      /// </summary>
      public readonly List<View> Views = new List<View>();
      public Rectangle Size;
      public Extents2d Extents;
      public Color Background;
      public Color[] Palette;
      /// <summary>
      /// When set, the BackgroundColor setter throws, so a test can see how a failing override
      /// surfaces on the native side.
      /// </summary>
      public bool RefuseBackground;

      public override Context UserGiContext { get; set; }
      public override void Invalidate(Rectangle screenRect) { Log.Add("Invalidate(" + screenRect + ")"); }
      public override void Invalidate() { Log.Add("Invalidate()"); }
      /// <summary>
      /// The device is valid unless the most recent logged call is the argument-free Invalidate. A
      /// rectangle Invalidate leaves it valid, and any later logged call, such as Update(), makes
      /// it valid again. An empty log gives null from LastOrDefault and also counts as valid.
      /// </summary>
      public override bool IsValid { get { return Log.LastOrDefault() != "Invalidate()"; } }
      public override void Update(Rectangle pUpdatedRect) { Log.Add("Update(" + pUpdatedRect + ")"); }
      public override void Update() { Log.Add("Update()"); }
      public override void OnSize(Extents2d outputRect) { Extents = outputRect; }
      public override void OnSize(Rectangle outputRect) { Size = outputRect; }
      public override void OnRealizeForegroundPalette() { Log.Add("foreground palette"); }
      public override void OnRealizeBackgroundPalette() { Log.Add("background palette"); }
      public override void OnDisplayChange(int bitsPerPixel, int xPixels, int yPixels) { Log.Add("display " + bitsPerPixel + " " + xPixels + "x" + yPixels); }
      /// <summary>
      /// Creating views or models through this device throws NotSupportedException, so the tests
      /// make their views natively or through the library wrapper.
      /// </summary>
      public override View CreateView(ClientViewInfo pViewInfo, bool enableLayerVisibilityPerView) { throw new NotSupportedException(); }
      public override View CreateView(ClientViewInfo pViewInfo) { throw new NotSupportedException(); }
      public override View CreateView() { throw new NotSupportedException(); }
      public override void AddView(View pView) { Views.Add(pView); }
      public override void InsertView(int viewIndex, View pView) { Views.Insert(viewIndex, pView); }
      public override Model CreateModel() { throw new NotSupportedException(); }
      /// <summary>
      /// Returns false instead of throwing for an index outside 0..Count-1. With one view, index 1
      /// gives false and index 0 removes it.
      /// </summary>
      public override bool EraseView(int viewIndex)
      {
        if (viewIndex < 0 || viewIndex >= Views.Count)
          return false;
        Views.RemoveAt(viewIndex);
        return true;
      }
      /// <summary>
      /// Matches on the native pointer, not the managed reference, because the View handed in may
      /// be a different wrapper around the same native view. Erasing a view that is already gone
      /// removes nothing and returns false.
      /// </summary>
      public override bool EraseView(View pView) { return Views.RemoveAll(v => v.UnmanagedObject == pView.UnmanagedObject) > 0; }
      public override void EraseAllViews() { Views.Clear(); }
      public override int NumViews { get { return Views.Count; } }
      public override View ViewAt(int viewIndex) { return Views[viewIndex]; }
      public override Color BackgroundColor
      {
        get { return Background; }
        set
        {
          // Reports failure as a Teigha exception with InvalidInput; the host test expects the
          // native setter to return false instead.
          if (RefuseBackground)
            throw new Teigha.Runtime.Exception(ErrorStatus.InvalidInput);
          Background = value;
        }
      }
      public override void SetLogicalPalette(Color[] logicalPalette) { Palette = logicalPalette; }
    }

    /// <summary>
    /// Reads six doubles straight from the native PageParams memory at byte offsets 0, 8 … 40,
    /// reinterpreting each 64-bit integer as a double. The tests expect the two values given first
    /// to setParams followed by its four further values, with those four zero when only two were
    /// given.
    /// </summary>
    static double[] Paper(PageParams pageParams)
    {
      var values = new double[6];
      for (int i = 0; i < 6; i++)
        values[i] = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(pageParams.UnmanagedObject, i * 8));
      return values;
    }

    [Fact]
    public void TheHostDrivesACallersDevice()
    {
      using (new Services())
      using (var device = new CallerDevice())
      {
        IntPtr native = device.UnmanagedObject;
        // The host passes four integers for the pixel form; they must arrive as a Rectangle at 0,0
        // sized 640 by 480.
        NativeHost.DeviceOnSize(native, 0, 0, 640, 480);
        Assert.Equal(new Rectangle(0, 0, 640, 480), device.Size);
        // The same host call with doubles reaches the Extents2d overload instead, so the two
        // OnSize overrides are told apart by argument type.
        NativeHost.DeviceOnSize(native, 0.5, 1.5, 10.0, 20.0);
        Assert.True(new Extents2d(0.5, 1.5, 10.0, 20.0) == device.Extents);
        // Corners 10,20 and 110,220 become a Rectangle with width 110-10 = 100 and height 220-20 =
        // 200, as the log entry shows.
        NativeHost.DeviceUpdate(native, 10, 20, 110, 220);
        Assert.Equal("Update({X=10,Y=20,Width=100,Height=200})", device.Log.Last());
        // The last log entry is an Update, so IsValid holds.
        Assert.True(NativeHost.DeviceIsValid(native));

        IntPtr view = NativeHost.NewGsView();
        NativeHost.DeviceAddView(native, view);
        // The native view arrives as a wrapper whose UnmanagedObject is the same pointer.
        Assert.Equal(view, device.Views.Single().UnmanagedObject);
        Assert.Equal(1, NativeHost.DeviceNumViews(native));
        Assert.Equal(view, NativeHost.DeviceViewAt(native, 0));

        // The host value 0xFF2040C0 is read with its low byte as red: red 0xC0, green 0x40, blue
        // 0x20, alpha 0xFF. Reading it back through the host gives the same number.
        Assert.True(NativeHost.DeviceSetBackgroundColor(native, 0xFF2040C0u));
        Assert.Equal(Color.FromArgb(0xFF, 0xC0, 0x40, 0x20), device.BackgroundColor);
        Assert.Equal(0xFF2040C0u, NativeHost.DeviceBackgroundColor(native));
        device.RefuseBackground = true;
        // The override now throws, and the host reports that as false.
        Assert.False(NativeHost.DeviceSetBackgroundColor(native, 0u));
      }
    }

    [Fact]
    public void TheLibrarysDeviceWrapperReachesACallersDeviceThroughItsNativeDevice()
    {
      using (new Services())
      using (var device = new CallerDevice())
      {
        // Wraps the caller device's own native pointer. The library returns its ImpDevice type,
        // and the asserts below expect each call on it to reach CallerDevice.
        var wrapper = (Device)RXObject.Create(device.UnmanagedObject, false);
        Assert.IsType<ImpDevice>(wrapper);
        View first = wrapper.CreateView(), second = wrapper.CreateView(new ClientViewInfo());
        wrapper.AddView(first);
        // Inserting at 0 puts the second view before the first, so ViewAt(0) is the second.
        wrapper.InsertView(0, second);
        Assert.Equal(2, wrapper.NumViews);
        Assert.Equal(second.UnmanagedObject, wrapper.ViewAt(0).UnmanagedObject);
        // Erasing through the wrapper reaches EraseView(View) on CallerDevice, which matches by
        // pointer and leaves only the first view.
        Assert.True(wrapper.EraseView(second));
        Assert.Equal(first.UnmanagedObject, device.Views.Single().UnmanagedObject);
        wrapper.EraseAllViews();
        Assert.Empty(device.Views);

        IntPtr context = NativeHost.NewGiContext(NativeHost.NewDatabase());
        // Setting the context on the wrapper stores it on the caller device, and both then report
        // the same native pointer.
        wrapper.UserGiContext = (Context)RXObject.Create(context, false);
        Assert.Equal(context, device.UserGiContext.UnmanagedObject);
        Assert.Equal(context, wrapper.UserGiContext.UnmanagedObject);

        wrapper.OnSize(new Rectangle(1, 2, 30, 40));
        Assert.Equal(new Rectangle(1, 2, 30, 40), device.Size);
        wrapper.OnSize(new Extents2d(-1, -2, 3, 4));
        Assert.True(new Extents2d(-1, -2, 3, 4) == device.Extents);
        wrapper.BackgroundColor = Color.FromArgb(9, 8, 7, 6);
        Assert.Equal(Color.FromArgb(9, 8, 7, 6), device.BackgroundColor);
        Assert.Equal(Color.FromArgb(9, 8, 7, 6), wrapper.BackgroundColor);
        wrapper.SetLogicalPalette(new[] { Color.Red });
        // Color.Red reaches the device's palette as ARGB 255,255,0,0.
        Assert.Equal(Color.FromArgb(255, 255, 0, 0), device.Palette.Single());
        wrapper.OnDisplayChange(32, 1920, 1080);
        wrapper.OnRealizeForegroundPalette();
        wrapper.OnRealizeBackgroundPalette();
        wrapper.Invalidate(new Rectangle(0, 0, 5, 5));
        wrapper.Update();
        // The last call was Update(), so the device counts as valid; the Invalidate() that follows
        // makes it invalid.
        Assert.True(wrapper.IsValid);
        wrapper.Invalidate();
        Assert.False(wrapper.IsValid);
        // Calls without a field of their own are logged in the order made, including the rectangle
        // form of Invalidate.
        Assert.Equal(new[] { "display 32 1920x1080", "foreground palette", "background palette", "Invalidate({X=0,Y=0,Width=5,Height=5})", "Update()", "Invalidate()" }, device.Log);
      }
    }

    [Fact]
    public void InvalidateAndUpdateWithAndWithoutARectangle()
    {
      using (new Services())
      using (var device = new CallerDevice())
      {
        // Corners 1,2 and 4,6 give width 3 and height 4.
        NativeHost.DeviceInvalidate(device.UnmanagedObject, 1, 2, 4, 6);
        NativeHost.DeviceInvalidate(device.UnmanagedObject);
        // The last call was the argument-free Invalidate, so the device reports invalid until the
        // Update that follows.
        Assert.False(NativeHost.DeviceIsValid(device.UnmanagedObject));
        NativeHost.DeviceUpdate(device.UnmanagedObject);
        Assert.Equal(new[] { "Invalidate({X=1,Y=2,Width=3,Height=4})", "Invalidate()", "Update()" }, device.Log);
      }
    }

    [Fact]
    public void EraseViewByViewAndByIndex()
    {
      using (new Services())
      using (var device = new CallerDevice())
      {
        IntPtr native = device.UnmanagedObject;
        IntPtr first = NativeHost.NewGsView(), second = NativeHost.NewGsView();
        NativeHost.DeviceAddView(native, first);
        NativeHost.DeviceAddView(native, second);
        // The same view is erased twice. The second attempt finds no matching pointer and returns
        // false, and the remaining view moves to index 0.
        Assert.True(NativeHost.DeviceEraseView(native, first));
        Assert.False(NativeHost.DeviceEraseView(native, first));
        Assert.Equal(second, NativeHost.DeviceViewAt(native, 0));
        // Index 1 is past the single remaining view, so this returns false without throwing.
        Assert.False(NativeHost.DeviceEraseView(native, 1));
        Assert.True(NativeHost.DeviceEraseView(native, 0));
        Assert.Equal(0, NativeHost.DeviceNumViews(native));
      }
    }

    [Fact]
    public void PalettesHoldTheColourIndexAndReachTheDevice()
    {
      using (new Services())
      using (var device = new CallerDevice())
      {
        // Both built-in palettes hold 256 entries. Entries 0 and 7 swap between them: black and
        // white on the dark palette, white and black on the light one, all with alpha 0.
        Color[] dark = Device.DarkPalette, light = Device.LightPalette;
        Assert.Equal(256, dark.Length);
        Assert.Equal(256, light.Length);
        Assert.Equal(Color.FromArgb(0, 0, 0, 0), dark[0]);
        Assert.Equal(Color.FromArgb(0, 255, 255, 255), dark[7]);
        Assert.Equal(Color.FromArgb(0, 255, 255, 255), light[0]);
        Assert.Equal(Color.FromArgb(0, 0, 0, 0), light[7]);
        Assert.Equal(Color.FromArgb(0, 255, 0, 0), light[1]);
        Assert.Equal(Color.FromArgb(0, 0, 0, 255), dark[5]);

        // An empty array reaches the device as an empty palette, not null.
        NativeHost.DeviceSetLogicalPalette(device.UnmanagedObject, new uint[0]);
        Assert.Empty(device.Palette);
        // Each value is read with red in the low byte and alpha in the high byte. So 0x000000FF is
        // red with alpha 0, and 0x8000FF00 is green with alpha 0x80.
        NativeHost.DeviceSetLogicalPalette(device.UnmanagedObject, new[] { 0x000000FFu, 0x8000FF00u });
        Assert.Equal(new[] { Color.FromArgb(0, 255, 0, 0), Color.FromArgb(0x80, 0, 255, 0) }, device.Palette);
      }
    }

    [Fact]
    public void GsModuleRaisesTheNativeModulesEventsWhileHandled()
    {
      using (new Services())
      {
        IntPtr native = NativeHost.NewGsModule(), view = NativeHost.NewGsView();
        var module = (GsModule)RXObject.Create(native, false);
        var log = new List<string>();
        EventHandler<ViewEventArgs> created = (s, e) => log.Add("created " + (e.View.UnmanagedObject == view));
        EventHandler<ViewEventArgs> destroyed = (s, e) => log.Add("destroyed " + (e.View.UnmanagedObject == view));
        EventHandler<ModuleEventArgs> unloaded = (s, e) => log.Add("unloaded " + (e.Module.UnmanagedObject == native));
        module.ViewWasCreated += created;
        module.ViewToBeDestroyed += destroyed;
        module.GsToBeUnloaded += unloaded;
        NativeHost.GsModuleViewWasCreated(native, view);
        NativeHost.GsModuleViewToBeDestroyed(native, view);
        NativeHost.GsModuleUnload(native);
        // Handlers removed here must no longer be called. The next ViewWasCreated adds nothing,
        // and neither does the second unload after its handler goes, so exactly three entries
        // remain.
        module.ViewWasCreated -= created;
        module.ViewToBeDestroyed -= destroyed;
        NativeHost.GsModuleViewWasCreated(native, view);
        module.GsToBeUnloaded -= unloaded;
        NativeHost.GsModuleUnload(native);
        Assert.Equal(new[] { "created True", "destroyed True", "unloaded True" }, log);
      }
    }

    [Fact]
    public void PdfExportParamsReadBackWhatIsSet()
    {
      using (new Services())
      {
        var pdf = new mPDFExportParams();
        var db = (Database)RXObject.Create(NativeHost.NewDatabase(), false);
        pdf.UseHLR = true;
        pdf.EncodeStream = true;
        // The database read back is a wrapper over the same pointer and reports AutoDelete false.
        pdf.Database = db;
        pdf.Flags = PDFExportFlags.EmbededTTF | PDFExportFlags.EnableLayers;
        pdf.Versions = PDFExportVersions.PDFv1_5;
        pdf.BackgroundColor = Color.FromArgb(10, 20, 30, 40);
        pdf.Palette = Device.LightPalette;
        Assert.True(pdf.UseHLR);
        Assert.True(pdf.EncodeStream);
        Assert.Equal(db.UnmanagedObject, pdf.Database.UnmanagedObject);
        Assert.False(pdf.Database.AutoDelete);
        Assert.Equal(PDFExportFlags.EmbededTTF | PDFExportFlags.EnableLayers, pdf.Flags);
        Assert.Equal(PDFExportVersions.PDFv1_5, pdf.Versions);
        Assert.Equal(Color.FromArgb(10, 20, 30, 40), pdf.BackgroundColor);

        // A new parameter set has no excluded layouts; names added natively come back in the order
        // added.
        Assert.Empty(pdf.Layouts);
        NativeHost.PdfExcludeLayout(pdf.UnmanagedObject, "Layout1");
        NativeHost.PdfExcludeLayout(pdf.UnmanagedObject, "Layout2");
        Assert.Equal(new[] { "Layout1", "Layout2" }, pdf.Layouts.Cast<string>());

        var letter = new PageParams();
        letter.setParams(215.9, 279.4);
        var framed = new PageParams();
        framed.setParams(420, 297, 10, 20, 5, 15);
        // Assigning a collection adds its pages to those already held rather than replacing them:
        // two pages and then one give three.
        pdf.PageParams = new PageParamsCollection { new PageParams(), letter };
        pdf.PageParams = new PageParamsCollection { framed };
        PageParamsCollection pages = pdf.PageParams;
        Assert.Equal(3, pages.Count);
        // A default PageParams reads 210 by 297, with the other four values zero.
        Assert.Equal(new[] { 210d, 297, 0, 0, 0, 0 }, Paper(pages[0]));
        Assert.Equal(new[] { 215.9, 279.4, 0, 0, 0, 0 }, Paper(pages[1]));
        Assert.Equal(new[] { 420d, 297, 10, 20, 5, 15 }, Paper(pages[2]));
        // Pages read back from the collection report AutoDelete false.
        Assert.False(pages[2].AutoDelete);
      }
    }

    [Fact]
    public void DwfExportParamsReadBackWhatIsSet()
    {
      using (new Services())
      {
        var db = (Database)RXObject.Create(NativeHost.NewDatabase(), false);
        // Every settable property is set once so each can be read back below.
        var dwf = new mDwfExportParams
        {
          UseHLR = true, ExportInvisibleLayers = true, ForceInitialViewToExtents = true, SkipLayerInfo = true,
          SkipNamedViewsInfo = true, InkedArea = true, ColorMapOptimize = true, RGBToJpeg = true,
          Xsize = 1024, Ysize = 768, MaxPointsInPolygon = 3000000000u, MaxRasterResolution = 600, Database = db,
          BackgroundColor = Color.FromArgb(1, 2, 3, 4), Palette = Device.DarkPalette, Format = DwfFormat.ASCII,
          Version = DwfVersion.Dwf_v55, ExportInvisibleText = true,
        };
        Assert.True(dwf.UseHLR && dwf.ExportInvisibleLayers && dwf.ForceInitialViewToExtents && dwf.SkipLayerInfo
          && dwf.SkipNamedViewsInfo && dwf.InkedArea && dwf.ColorMapOptimize && dwf.RGBToJpeg && dwf.ExportInvisibleText);
        Assert.Equal(new[] { 1024, 768 }, new[] { dwf.Xsize, dwf.Ysize });
        // 3000000000 is above int.MaxValue, so this checks that the value keeps its full unsigned
        // range.
        Assert.Equal(3000000000u, dwf.MaxPointsInPolygon);
        Assert.Equal((ushort)600, dwf.MaxRasterResolution);
        Assert.Equal(db.UnmanagedObject, dwf.Database.UnmanagedObject);
        Assert.False(dwf.Database.AutoDelete);
        Assert.Equal(Color.FromArgb(1, 2, 3, 4), dwf.BackgroundColor);
        Assert.Equal(DwfFormat.ASCII, dwf.Format);
        Assert.Equal(DwfVersion.Dwf_v55, dwf.Version);
        // A new parameter set holds no pages.
        Assert.Empty(dwf.PageData);

        // The 3D parameters are checked only for the properties they share with the 2D set.
        var dwf3d = new mDwf3dExportParams { Xsize = 640, Ysize = 480, Database = db, BackgroundColor = Color.FromArgb(5, 6, 7, 8), Palette = Device.DarkPalette };
        Assert.Equal(new[] { 640, 480 }, new[] { dwf3d.Xsize, dwf3d.Ysize });
        Assert.Equal(db.UnmanagedObject, dwf3d.Database.UnmanagedObject);
        Assert.False(dwf3d.Database.AutoDelete);
        Assert.Equal(Color.FromArgb(5, 6, 7, 8), dwf3d.BackgroundColor);
      }
    }

    [Fact]
    public void DwfPagesCarryTheirFontsAndImagesIntoCopies()
    {
      using (new Services())
      {
        var source = new mDwfExportParams();
        // The page is added natively, so the test reaches it only through PageData.
        NativeHost.DwfAddPage(source.UnmanagedObject);
        DWFPageData page = source.PageData[0];
        Assert.False(page.AutoDelete);
        NativeHost.DwfAddFont(page.UnmanagedObject, "Arial");
        NativeHost.DwfAddFont(page.UnmanagedObject, "Symbol");
        // Index 1 is the second font added. Its settings are changed so the copy below is compared
        // against non-default values.
        DWFFontResource font = page.Fonts[1];
        font.Request = DwfFtRequest.Subset;
        font.Privilege = DwfFtPrivilege.Editable;
        font.CharacterCode = DwfFtCharacterCode.Symbol;
        page.Thumbnail.Width = 64;
        page.Thumbnail.Height = 48;
        page.Thumbnail.ColorDepth = 24;

        var dwf3d = new mDwf3dExportParams();
        // Assigning one thumbnail to another carries its width, height and colour depth.
        dwf3d.Thumbnail = page.Thumbnail;
        Assert.Equal(new[] { 64, 48, 24 }, new[] { dwf3d.Thumbnail.Width, dwf3d.Thumbnail.Height, dwf3d.Thumbnail.ColorDepth });
        page.Preview = dwf3d.Thumbnail;

        var target = new mDwfExportParams();
        // Assigning the page collection to another parameter set copies the page with its preview
        // and both fonts, including the changed font settings.
        target.PageData = source.PageData;
        DWFPageData copy = target.PageData.Cast<DWFPageData>().Single();
        Assert.Equal(new[] { 64, 48, 24 }, new[] { copy.Preview.Width, copy.Preview.Height, copy.Preview.ColorDepth });
        Assert.Equal(2, copy.Fonts.Count);
        DWFFontResource copied = copy.Fonts[1];
        Assert.Equal(DwfFtRequest.Subset, copied.Request);
        Assert.Equal(DwfFtPrivilege.Editable, copied.Privilege);
        Assert.Equal(DwfFtCharacterCode.Symbol, copied.CharacterCode);

        // Assigning a font collection adds to the fonts already on the page: the copy goes from 2
        // to 4, while the source page stays at 2.
        copy.Fonts = page.Fonts;
        Assert.Equal(4, copy.Fonts.Count);
        Assert.Equal(2, page.Fonts.Count);
      }
    }
  }
}
