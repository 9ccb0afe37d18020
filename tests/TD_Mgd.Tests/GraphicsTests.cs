/*
 * Checks managed graphics wrappers against native objects that NativeHost creates, mostly inside a
 * Services scope: material components and maps, shadow parameters, light attenuation, raster image
 * conversion, the linetype list and drawables. Sketch is a managed Drawable whose hooks are
 * delegate fields. A test sets only the hook it needs and hands the sketch to NativeHost.Draw or
 * DrawViewport. Those call back into its Sub methods and record each geometry call as a line of
 * text that NativeHost.Drawn returns, or the traits the renderer holds, which NativeHost.Traits
 * returns. Points builds point lists from flat coordinates, and Matrix and Entries move a Matrix3d
 * to and from sixteen doubles through its raw memory.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using StandIn;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.GraphicsInterface;
using Teigha.Runtime;
using Xunit;

namespace TD_Mgd.Tests
{
  /// <summary>
  /// xUnit runs classes in the same named collection one after another, so these tests do not run
  /// in parallel with OverrulesTests, which uses the same name. The class is unsafe for the pointer
  /// casts in the native component, matrix and entry tests.
  /// </summary>
  [Collection("runtime")]
  public unsafe class GraphicsTests
  {
    /// <summary>
    /// Each call allocates a new native colour with the same method and colour value, so two calls
    /// with one factor give equal values in distinct native objects, which the diffuse comparisons
    /// below depend on.
    /// </summary>
    static MaterialColor Color(double factor) => new MaterialColor(NativeHost.NewMaterialColor(1, factor, 0xFF0000), false);
    /// <summary>
    /// Maps made with the same source and blend factor have equal contents but are separate native
    /// objects.
    /// </summary>
    static MaterialMap Map(int source, double blend) => new MaterialMap(NativeHost.NewMaterialMap(source, blend), false);

    [Fact]
    public void MaterialComponentsCompareTheColourTheMapContentsAndTheirValues()
    {
      using (new Services())
      {
        MaterialColor color = Color(0.5);
        // map and same are separate native maps with equal contents, while other differs from them
        // only in its blend factor.
        MaterialMap map = Map(1, 0.5), same = Map(1, 0.5), other = Map(1, 0.75);
        Assert.True(map == same);
        Assert.True(map != other);
        Assert.True(map != Map(2, 0.5));
        Assert.False(map.Equals(null));
        // A second wrapper over the same native pointer must give the same hash, so the hash
        // follows the native object and not the wrapper instance.
        Assert.Equal(map.GetHashCode(), new MaterialMap(map.UnmanagedObject, false).GetHashCode());
        Assert.Equal(color.GetHashCode(), new MaterialColor(color.UnmanagedObject, false).GetHashCode());
        // A map from another native object with equal contents keeps the components equal.
        Assert.True(new MaterialDiffuseComponent(color, map) == new MaterialDiffuseComponent(color, same));
        Assert.True(new MaterialDiffuseComponent(color, map) != new MaterialDiffuseComponent(color, other));
        // A colour with equal values but from another native object makes the components unequal,
        // so colours are not matched by their values the way maps are.
        Assert.True(new MaterialDiffuseComponent(color, map) != new MaterialDiffuseComponent(Color(0.5), map));
        Assert.True(new MaterialSpecularComponent(color, map, 0.3) == new MaterialSpecularComponent(color, same, 0.3));
        Assert.True(new MaterialSpecularComponent(color, map, 0.3) != new MaterialSpecularComponent(color, map, 0.4));
        Assert.True(new MaterialOpacityComponent(40, map) == new MaterialOpacityComponent(40, same));
        Assert.True(new MaterialOpacityComponent(40, map) != new MaterialOpacityComponent(41, map));
        Assert.True(new MaterialRefractionComponent(1.5, map) == new MaterialRefractionComponent(1.5, same));
        Assert.True(new MaterialRefractionComponent(1.5, map) != new MaterialRefractionComponent(1.4, map));
        // The method and the last argument each take part in equality: changing either one makes
        // the components unequal.
        Assert.True(new MaterialNormalMapComponent(map, (NormalMapMethod)1, 2) == new MaterialNormalMapComponent(same, (NormalMapMethod)1, 2));
        Assert.True(new MaterialNormalMapComponent(map, (NormalMapMethod)1, 2) != new MaterialNormalMapComponent(map, (NormalMapMethod)0, 2));
        Assert.True(new MaterialNormalMapComponent(map, (NormalMapMethod)1, 2) != new MaterialNormalMapComponent(map, (NormalMapMethod)1, 3));
        // Mapper wraps the address 0x10 bytes into the native map, so it points inside the map's
        // own memory.
        Assert.Equal(map.UnmanagedObject + 0x10, map.Mapper.UnmanagedObject);
      }
    }

    [Fact]
    public void NativeComponentsKeepCopiesOfTheMapAndColourAndANullMapStaysNull()
    {
      using (new Services())
      {
        // Raw pointers are kept here so the test can change the source map afterwards and read the
        // fields of the copied colour.
        var map = (OdGiMaterialMap*)NativeHost.NewMaterialMap(2, 0.25);
        var color = (OdGiMaterialColor*)NativeHost.NewMaterialColor(3, 0.75, 0x00FF00);
        var specular = new MaterialSpecularComponent(color, map, 0.4);
        // The component holds its own map at a new address, yet that map matches the source by
        // contents.
        Assert.NotEqual((IntPtr)map, specular.Map.UnmanagedObject);
        Assert.True(specular.Map == new MaterialMap((IntPtr)map, false));
        // Changing the source after construction breaks the match, which shows the component's map
        // is an independent copy.
        map->blendFactor = 0.9;
        Assert.True(specular.Map != new MaterialMap((IntPtr)map, false));
        var copy = (OdGiMaterialColor*)specular.Color.UnmanagedObject;
        Assert.True(copy != color);
        // The copied colour keeps the method, factor and RGBM value it was given.
        Assert.Equal((3u, 0.75, 0x00FF00u), (copy->method, copy->factor, copy->color.m_RGBM));
        // A null map pointer gives a null Map rather than a wrapper.
        Assert.Null(new MaterialOpacityComponent(30, (OdGiMaterialMap*)null).Map);
        Assert.Null(new MaterialDiffuseComponent(color, null).Map);
        // The address is taken before disposal so it can still be checked afterwards.
        var mapCopy = (void*)specular.Map.UnmanagedObject;
        specular.Map.Dispose();
        specular.Color.Dispose();
        // Disposing the component's map and colour frees both copies.
        Assert.False(Module1.IsAllocated(mapCopy) || Module1.IsAllocated(copy));
      }
    }

    [Fact]
    public void ShadowParametersHashByTheirNativeObject()
    {
      // Allocates 48 bytes with Module1.@new and constructs the parameters in that memory, outside
      // any Services scope. The object is freed with Module1.delete at the end.
      var native = Module1.ShadowParameters2Construct((OdGiShadowParameters2*)Module1.@new(48));
      var shadow = ShadowParameters2.Create((IntPtr)native, false);
      // The set finds a different wrapper of the same pointer, so Equals and GetHashCode both go
      // by the native object.
      Assert.Contains(ShadowParameters2.Create((IntPtr)native, false), new HashSet<ShadowParameters2> { shadow });
      Module1.delete(native);
    }

    [Fact]
    public void LightAttenuationWritesTypeAndLimitsIntoTheNativeObject()
    {
      using (new Services())
      {
        IntPtr native = NativeHost.NewLightAttenuation();
        LightAttenuation attenuation = LightAttenuation.Create(native, false);
        // The limits are read back from the native object rather than from the wrapper, so the
        // setters write straight through.
        attenuation.SetLimits(2.5, 8);
        attenuation.AttenuationType = AttenuationType.InverseSquare;
        Assert.Equal(new[] { 2.5, 8.0 }, NativeHost.LightAttenuationLimits(native));
        Assert.Equal(AttenuationType.InverseSquare, attenuation.AttenuationType);
        // A fresh wrapper over the same pointer also sees InverseSquare, so the type is stored
        // natively.
        Assert.Equal(AttenuationType.InverseSquare, LightAttenuation.Create(native, false).AttenuationType);
        Assert.Equal(attenuation, LightAttenuation.Create(native, false));
        Assert.Equal(attenuation.GetHashCode(), LightAttenuation.Create(native, false).GetHashCode());
      }
    }

    [Fact]
    public void RasterImageConvertsThroughEveryOverload()
    {
      using (new Services())
      {
        // Makes a 2 by 1 image holding two pixels in that order.
        var image = (GIRasterImage)RXObject.Create(NativeHost.NewRasterImage(2, 1, new uint[] { 0xFF102030, 0x80FFFFFF }), true);
        // With no other arguments, Convert gives a new native image whose pixels are identical to
        // the source.
        GIRasterImage same = image.Convert(false);
        Assert.NotEqual(image.UnmanagedObject, same.UnmanagedObject);
        Assert.Equal(new uint[] { 0xFF102030, 0x80FFFFFF }, NativeHost.RasterImagePixels(same.UnmanagedObject));
        // Each following call adds one argument to the previous overload; the expected arrays are
        // fixed results for this two-pixel image.
        Assert.Equal(new uint[] { 0xFFFFFFFF, 0x80FFFFFF }, NativeHost.RasterImagePixels(image.Convert(false, 100).UnmanagedObject));
        Assert.Equal(new uint[] { 0xFF808080, 0x80808080 }, NativeHost.RasterImagePixels(image.Convert(false, 50, 0).UnmanagedObject));
        Assert.Equal(new uint[] { 0xFF000000, 0x80000000 }, NativeHost.RasterImagePixels(image.Convert(false, 50, 50, 100).UnmanagedObject));
        Assert.Equal(new uint[] { 0xFF0000FF, 0x800000FF },
          NativeHost.RasterImagePixels(image.Convert(false, 50, 50, 100, System.Drawing.Color.Blue).UnmanagedObject));
        // With these two flags the pixels come back in reverse order: the second source pixel
        // comes first.
        Assert.Equal(new uint[] { 0x80FFFFFF, 0xFF102030 },
          NativeHost.RasterImagePixels(image.Convert(false, 50, 50, 0, System.Drawing.Color.Black, true, false).UnmanagedObject));
        // With this flag the low 24 bits of each pixel are inverted and the top byte kept. For
        // example, 0x102030 xor 0xFFFFFF = 0xEFDFCF and 0xFFFFFF becomes 0x000000, while the top
        // bytes FF and 80 stay unchanged.
        Assert.Equal(new uint[] { 0xFFEFDFCF, 0x80000000 },
          NativeHost.RasterImagePixels(image.Convert(false, 50, 50, 0, System.Drawing.Color.Black, false, true, true).UnmanagedObject));
      }
    }

    [Fact]
    public void LinetypeCollectionEditsTheNativeArray()
    {
      using (new Services())
      {
        // The list wraps a new native array, and every edit below lands in that array.
        var types = new LinetypeCollection(NativeHost.NewLinetypeArray(), false);
        // Add returns the index of the new item, which is 0 on an empty list.
        Assert.Equal(0, types.Add((Linetype)1));
        types.Add((Linetype)3);
        // Inserting at 1 shifts the existing 3 to index 2.
        types.Insert(1, (Linetype)2);
        Assert.Equal(new[] { (Linetype)1, (Linetype)2, (Linetype)3 }, ToArray(types));
        Assert.Equal(2, types.IndexOf((Linetype)3));
        Assert.Equal(-1, types.IndexOf((Linetype)7));
        Assert.True(types.Contains((Linetype)2));
        types.Remove((Linetype)2);
        // Removing a value that is absent leaves the list as it was and does not throw.
        types.Remove((Linetype)7);
        types[0] = (Linetype)5;
        Assert.Equal(new[] { (Linetype)5, (Linetype)3 }, ToArray(types));
        types.RemoveAt(1);
        Assert.Equal(new[] { (Linetype)5 }, ToArray(types));
        // With one item left, index 1 is past the end.
        Assert.Throws<ArgumentOutOfRangeException>(() => types[1]);
        types.Clear();
        Assert.Empty(types);
      }
    }

    /// <summary>
    /// A managed Drawable bound to no native object. Each Sub override forwards to a delegate or a
    /// field, so a test plugs in only the hook it needs, and the default delegates do nothing.
    /// </summary>
    sealed class Sketch : Drawable
    {
      internal Action<SubEntityTraits> Attributes = t => { };
      internal Action<WorldDraw> Drawing = wd => { };
      internal Action<ViewportDraw> ViewportDrawing = vd => { };
      internal int LogicalFlags, AttributeFlags;
      internal Sketch() : base(IntPtr.Zero, false) { }
      /// <summary>
      /// The as cast yields null when the host passes traits that are not SubEntityTraits. The
      /// returned flags go back to the host unchanged.
      /// </summary>
      protected internal override int SubSetAttributes(DrawableTraits traits) { Attributes(traits as SubEntityTraits); return AttributeFlags; }
      protected internal override void SubViewportDraw(ViewportDraw vd) { ViewportDrawing(vd); }
      protected internal override int SubViewportDrawLogicalFlags(ViewportDraw vd) { return LogicalFlags; }
      /// <summary>
      /// Reports true after running the drawing hook.
      /// </summary>
      protected internal override bool SubWorldDraw(WorldDraw wd) { Drawing(wd); return true; }
      /// <summary>
      /// Answers with an empty id and as not persistent, since the sketch has no database object.
      /// </summary>
      public override ObjectId Id { get { return new ObjectId(); } }
      public override bool IsPersistent { get { return false; } }
    }

    /// <summary>
    /// Draws a fresh sketch with no database and the plot flag off, and returns the recorded lines
    /// in the order they were drawn.
    /// </summary>
    static string[] Draw(Action<WorldDraw> drawing)
    {
      return NativeHost.Drawn(NativeHost.Draw(new Sketch { Drawing = drawing }, IntPtr.Zero, false));
    }

    static Point3dCollection Points(params double[] xy)
    {
      var points = new Point3dCollection();
      // Reads the coordinates in x, y pairs with z set to 0. An odd-length array throws
      // IndexOutOfRangeException when the last y is read.
      for (int i = 0; i < xy.Length; i += 2)
        points.Add(new Point3d(xy[i], xy[i + 1], 0));
      return points;
    }

    [Fact]
    public void DrawableDrawsEachPrimitiveIntoTheRenderer()
    {
      using (new Services())
      {
        var z = new Vector3d(0, 0, 1);
        // The style wraps a native style named "Standard", and the recorded text line prints that
        // name.
        var style = TextStyle.Create(NativeHost.NewTextStyle("Standard"), false);
        string[] drawn = Draw(wd =>
        {
          WorldGeometry g = wd.Geometry;
          g.Circle(new Point3d(1, 2, 0), 3, z);
          g.Circle(new Point3d(0, 0, 0), new Point3d(1, 1, 0), new Point3d(2, 0, 0));
          g.CircularArc(new Point3d(0, 0, 0), 2, z, new Vector3d(1, 0, 0), 1.5, ArcType.ArcSector);
          g.CircularArc(new Point3d(0, 0, 0), new Point3d(1, 1, 0), new Point3d(2, 0, 0), ArcType.ArcSimple);
          // The marker 7 is recorded as the last number on the polyline line.
          g.Polyline(Points(0, 0, 1, 0, 1, 1), z, new IntPtr(7));
          g.Polygon(Points(0, 0, 1, 0, 0, 1));
          g.Xline(new Point3d(0, 0, 0), new Point3d(1, 1, 0));
          g.Ray(new Point3d(0, 0, 0), new Point3d(0, 1, 0));
          g.WorldLine(new Point3d(0, 0, 0), new Point3d(5, 0, 0));
          g.Text(new Point3d(1, 1, 0), z, new Vector3d(1, 0, 0), "TD", true, style);
          g.Text(new Point3d(2, 1, 0), z, new Vector3d(0, 1, 0), 2.5, 0.8, 0.25, "Mgd");
          g.EllipticalArc(new Point3d(1, 1, 0), z, 4, 2, 0.5, 3, 0.25, ArcType.ArcChord);
          g.RowOfDots(3, new Point3d(0, 0, 0), new Vector3d(0.5, 0, 0));
          var polylines = new PolylineCollection();
          polylines.Add(new Teigha.GraphicsInterface.Polyline(Points(0, 0, 2, 0), z, new IntPtr(4)));
          polylines.Add(new Teigha.GraphicsInterface.Polyline(Points(0, 1, 2, 1), z, new IntPtr(5)));
          g.PolyPolyline(polylines);
          // Traced from the expected lines: the first counts give how many positions each polygon
          // group is placed at, and the second counts give the vertices of each group. The
          // 3-vertex group is drawn at (0,0) and (10,0), and the 4-vertex group at (0,5), each
          // vertex offset by its position.
          g.PolyPolygon(new UInt32Collection(new uint[] { 2, 1 }), Points(0, 0, 10, 0, 0, 5), new UInt32Collection(new uint[] { 3, 4 }),
            Points(0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 1, 1, 0, 1), null, null, null, null);
          var faces = new FaceData();
          faces.SetColors(new short[] { 5 });
          var vertices = new VertexData();
          vertices.SetNormalVectors(new[] { z, z, z, z });
          // A 2 by 2 grid of vertices makes one face, which matches the single face colour. Parts
          // left unset print as empty slots in the record.
          g.Mesh(2, 2, Points(0, 0, 1, 0, 0, 1, 1, 1), null, faces, vertices, false);
          var edges = new EdgeData();
          edges.SetVisibility(new byte[] { 1, 0, 1 });
          edges.SetLayers(new[] { new ObjectId(new IntPtr(11)), new ObjectId(new IntPtr(12)), new ObjectId(new IntPtr(13)) });
          // The face list holds one face: a count of 3 followed by the indices of the three
          // points. The three edges carry the visibility and layer ids.
          g.Shell(Points(0, 0, 1, 0, 0, 1), new IntegerCollection(new[] { 3, 0, 1, 2 }), edges, null, null, false);
          // The nested sketch's ray is recorded inline in the same list, between the shell and the
          // database circle.
          g.Draw(new Sketch { Drawing = child => child.Geometry.Ray(new Point3d(1, 0, 0), new Point3d(1, 1, 0)) });
          // A circle from a native database draws itself through the same geometry and records its
          // radius of 2.75.
          g.Draw((Circle)RXObject.Create(NativeHost.AppendCircle(NativeHost.NewDatabase(), 2.75), false));
          // Raw geometry writes into the same record as Geometry.
          wd.RawGeometry.Circle(new Point3d(0, 0, 0), 1, z);
        });
        // The expected lines follow the call order. Arc types print as numbers: ArcSector as 1,
        // ArcSimple as 0 and ArcChord as 2.
        Assert.Equal(new[]
        {
          "Circle (1,2,0) 3 <0,0,1>",
          "Circle3P (0,0,0) (1,1,0) (2,0,0)",
          "Arc (0,0,0) 2 <0,0,1> <1,0,0> 1.5 1",
          "Arc3P (0,0,0) (1,1,0) (2,0,0) 0",
          "Polyline (0,0,0)(1,0,0)(1,1,0) <0,0,1> 7",
          "Polygon (0,0,0)(1,0,0)(0,1,0)",
          "Xline (0,0,0) (1,1,0)",
          "Ray (0,0,0) (0,1,0)",
          "WorldLine (0,0,0) (5,0,0)",
          "Text (1,1,0) <0,0,1> <1,0,0> \"TD\" True Standard",
          "Text (2,1,0) <0,0,1> <0,1,0> 2.5 0.8 0.25 \"Mgd\"",
          "EllipticalArc (1,1,0) <0,0,1> 4 2 0.5 3 0.25 2",
          "RowOfDots 3 (0,0,0) <0.5,0,0>",
          "Polyline (0,0,0)(2,0,0) <0,0,1> 4",
          "Polyline (0,1,0)(2,1,0) <0,0,1> 5",
          "Polygon (0,0,0)(1,0,0)(0,1,0)",
          "Polygon (10,0,0)(11,0,0)(10,1,0)",
          "Polygon (0,5,0)(1,5,0)(1,6,0)(0,6,0)",
          "Mesh 2 2 (0,0,0)(1,0,0)(0,1,0)(1,1,0) faces[[5],,,,,] vertices[[<0,0,1>,<0,0,1>,<0,0,1>,<0,0,1>],]",
          "Shell (0,0,0)(1,0,0)(0,1,0) [3,0,1,2] edges[,,[(11),(12),(13)],,,[1,0,1]]",
          "Ray (1,0,0) (1,1,0)",
          "Circle (0,0,0) 2.75 <0,0,1>",
          "Circle (0,0,0) 1 <0,0,1>",
        }, drawn);
      }
    }

    [Fact]
    public void DrawableAnswersItsAttributesForPlainDrawableTraits()
    {
      // For plain drawable traits the attribute hook receives null, and the flags 2 it returns
      // come back from the host.
      using (new Services())
        Assert.Equal(2, NativeHost.SetAttributes(new Sketch { AttributeFlags = 2, Attributes = t => Assert.Null(t) }));
    }

    [Fact]
    public void DrawableDrawsForAViewport()
    {
      using (new Services())
      {
        var numbers = new List<int>();
        // The logical flags 4 come back through the out parameter of DrawViewport.
        var sketch = new Sketch { LogicalFlags = 4 };
        sketch.ViewportDrawing = vd =>
        {
          // The viewport id is the 7 passed to DrawViewport, and only that id counts as valid.
          Assert.Equal(new IntPtr(7), vd.Viewport.ViewportId);
          Assert.False(vd.Viewport.IsPerspective);
          Assert.Equal(1.0, vd.Viewport.LinetypeScaleMultiplier);
          Assert.True(vd.IsValidId(new IntPtr(7)));
          Assert.False(vd.IsValidId(new IntPtr(8)));
          numbers.Add(vd.SequenceNumber);
          vd.Geometry.Circle(new Point3d(0, 0, 0), 2, new Vector3d(0, 0, 1));
          vd.Geometry.PolylineEye(Points(0, 0, 1, 1));
        };
        int flags;
        // Only the viewport geometry is recorded; the world drawing hook is not involved here.
        string[] drawn = NativeHost.Drawn(NativeHost.DrawViewport(sketch, IntPtr.Zero, 7, out flags));
        Assert.Equal(4, flags);
        Assert.Equal(new[] { "Circle (0,0,0) 2 <0,0,1>", "PolylineEye (0,0,0)(1,1,0)" }, drawn);
        NativeHost.DrawViewport(sketch, IntPtr.Zero, 7, out flags);
        // The sequence number grows by exactly one between two viewport draws of the same sketch.
        Assert.Equal(numbers[0] + 1, numbers[1]);
      }
    }

    [Fact]
    public void TraitsSetByTheDrawableAreWhatTheRendererHolds()
    {
      using (new Services())
      {
        // The attribute hook runs before the drawing hook, which is why the colour and layer set
        // there can be asserted inside Drawing.
        var sketch = new Sketch
        {
          Attributes = t =>
          {
            t.Color = 3;
            t.Layer = new ObjectId(new IntPtr(0x100));
            t.LineType = new ObjectId(new IntPtr(0x200));
            t.LineWeight = LineWeight.LineWeight009;
            t.LineTypeScale = 2;
            t.SetSelectionMarker(new IntPtr(9));
            t.AddLight(new ObjectId(new IntPtr(0x500)));
          },
          Drawing = wd =>
          {
            SubEntityTraits t = wd.SubEntityTraits;
            Assert.Equal(3, t.Color);
            Assert.Equal(new ObjectId(new IntPtr(0x100)), t.Layer);
            // These traits are set during the world draw itself and are then checked in the
            // renderer's record.
            t.TrueColor = new EntityColor { m_RGBM = 0xC2FF8000 };
            t.Thickness = 1.5;
            t.Transparency = new Transparency { mWhole = 0x20000040 };
            t.FillType = (FillType)1;
            t.Material = new ObjectId(new IntPtr(0x300));
            t.VisualStyle = new ObjectId(new IntPtr(0x400));
            t.DrawFlags = 6;
            t.Sectionable = true;
            t.SelectionOnlyGeometry = true;
            Assert.Equal(0xC2FF8000u, t.TrueColor.m_RGBM);
            Assert.Equal(LineWeight.LineWeight009, t.LineWeight);
            Assert.Equal(0x20000040, t.Transparency.mWhole);
          },
        };
        // Traits returns the renderer's held values as strings. Ids print in decimal, so 0x100
        // gives "256" and 0x500 gives "1280". True colour and transparency print in hex without a
        // prefix, and flags print as True.
        var traits = NativeHost.Traits(NativeHost.Draw(sketch, IntPtr.Zero, false));
        Assert.Equal("3", traits["Color"]);
        Assert.Equal("C2FF8000", traits["TrueColor"]);
        Assert.Equal("256", traits["Layer"]);
        Assert.Equal("512", traits["LineType"]);
        Assert.Equal("768", traits["Material"]);
        Assert.Equal("1024", traits["VisualStyle"]);
        Assert.Equal("9", traits["LineWeight"]);
        Assert.Equal("2", traits["LineTypeScale"]);
        Assert.Equal("1.5", traits["Thickness"]);
        Assert.Equal("20000040", traits["Transparency"]);
        Assert.Equal("1", traits["FillType"]);
        Assert.Equal("6", traits["DrawFlags"]);
        Assert.Equal("True", traits["Sectionable"]);
        Assert.Equal("True", traits["SelectionGeom"]);
        Assert.Equal("9", traits["SelectionMarker"]);
        Assert.Equal("1280", traits["Lights"]);
      }
    }

    [Fact]
    public void WorldDrawHandsOnTheDrawingAndThePlotFlag()
    {
      using (new Services())
      {
        IntPtr database = NativeHost.NewDatabase();
        Database seen = null;
        bool plot = false;
        // The database pointer and the plot flag true passed to Draw are what the world draw
        // context reports.
        NativeHost.Draw(new Sketch { Drawing = wd => { seen = wd.Context.Database; plot = wd.Context.IsPlotGeneration; } }, database, true);
        // The Database wrapper from the context wraps the same native pointer that was passed in.
        Assert.Equal(database, seen.UnmanagedObject);
        Assert.True(plot);
      }
    }

    [Fact]
    public void ClipBoundariesAndModelTransformsNestAndUnwind()
    {
      using (new Services())
      {
        // The outer boundary sets only a front clip and the inner one only a back clip.
        var outer = new ClipBoundary(NativeHost.NewClipBoundary(), false) { ClippingFront = true, FrontClipZ = 2.5 };
        var inner = new ClipBoundary(NativeHost.NewClipBoundary(), false) { ClippingBack = true, BackClipZ = -1 };
        // A row-major 4 by 4 matrix with the translation (1,2,3) in the last column.
        double[] translation = { 1, 0, 0, 1, 0, 1, 0, 2, 0, 0, 1, 3, 0, 0, 0, 1 };
        double[] modelToWorld = null, worldToModel = null, afterPop = null, afterAll = null;
        string[] drawn = Draw(wd =>
        {
          WorldGeometry g = wd.Geometry;
          g.PushClipBoundary(outer);
          g.PushModelTransform(Matrix(translation));
          g.PushClipBoundary(inner);
          g.PushModelTransform(new Vector3d(2, 0, 0));
          modelToWorld = Entries(g.ModelToWorldTransform);
          worldToModel = Entries(g.WorldToModelTransform);
          g.PopModelTransform();
          afterPop = Entries(g.ModelToWorldTransform);
          g.PopClipBoundary();
          g.PopModelTransform();
          afterAll = Entries(wd.Geometry.ModelToWorldTransform);
          g.PopClipBoundary();
        });
        // Each record ends with the depth of its own stack after the call. Clip boundaries and
        // model transforms are counted separately, so the pushes give 1, 1, 2, 2 and the pops give
        // 1, 1, 0, 0. A clip plane that is not set prints as NaN.
        Assert.Equal(new[]
        {
          "PushClipBoundary 2.5 NaN 1", "PushModelTransform [1,0,0,1,0,1,0,2,0,0,1,3,0,0,0,1] 1", "PushClipBoundary NaN -1 2",
          "PushModelTransform <2,0,0> 2", "PopModelTransform 1", "PopClipBoundary 1", "PopModelTransform 0", "PopClipBoundary 0",
        }, drawn);
        // The normal's plane maps x to world y, y to world z, z to world x; then the translation applies.
        Assert.Equal(new double[] { 0, 0, 1, 1, 1, 0, 0, 2, 0, 1, 0, 3, 0, 0, 0, 1 }, modelToWorld);
        // This is the inverse of the matrix above. For example, world (1,2,3) maps back to the
        // model origin: row one gives 2-2=0, row two gives 3-3=0 and row three gives 1-1=0.
        Assert.Equal(new double[] { 0, 1, 0, -2, 0, 0, 1, -3, 1, 0, 0, -1, 0, 0, 0, 1 }, worldToModel);
        // Popping the vector transform restores the translation alone.
        Assert.Equal(translation, afterPop);
        // Once every transform is popped, the model-to-world matrix is the identity.
        Assert.Equal(new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 }, afterAll);
        // Popping a stack that holds nothing throws InvalidOperationException, which passes up out
        // of Draw.
        Assert.Throws<InvalidOperationException>(() => Draw(wd => wd.Geometry.PopClipBoundary()));
        Assert.Throws<InvalidOperationException>(() => Draw(wd => wd.Geometry.PopModelTransform()));
      }
    }

    /// <summary>
    /// fixed pins the array so the garbage collector cannot move it while the Matrix3d constructor
    /// reads the sixteen doubles through the pointer.
    /// </summary>
    static Matrix3d Matrix(double[] entries)
    {
      fixed (double* p = entries)
        return new Matrix3d((OdGeMatrix3d*)p);
    }

    /// <summary>
    /// Reads the struct's memory as sixteen doubles row by row, so the layout matches the row-major
    /// arrays used in the tests.
    /// </summary>
    static double[] Entries(Matrix3d matrix)
    {
      var entries = new double[16];
      // The address of the copied parameter is used, so the caller's matrix is not touched.
      for (int i = 0; i < 16; i++)
        entries[i] = ((double*)&matrix)[i];
      return entries;
    }

    /// <summary>
    /// Casts each item of the non-generic enumeration to Linetype so xUnit can compare the lists as
    /// arrays.
    /// </summary>
    static Linetype[] ToArray(IEnumerable items)
    {
      var list = new List<Linetype>();
      foreach (Linetype item in items)
        list.Add(item);
      return list.ToArray();
    }
  }
}
