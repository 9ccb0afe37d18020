/*
 * Checks that managed wrappers over native drawing objects keep what is set on them and derive
 * their measures from it. The objects covered are curves, text, dynamic blocks, visual styles,
 * plot style data and dimensions. Objects are made natively through NativeHost, usually appended
 * to a fresh database, and wrapped with RXObject.Create, which the tests expect to return the
 * matching managed type. Several tests trace how separate properties share one stored field, such
 * as prefix and suffix in Dimpost, or the zero-suppression flags in Dimzin.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using StandIn;
using Teigha.DatabaseServices;
using Teigha.GraphicsInterface;
using Teigha.Runtime;
using Xunit;

namespace TD_Mgd.Tests
{
  /// <summary>
  /// In the same "runtime" xUnit collection as DeviceExportTests, so the two classes do not run in
  /// parallel.
  /// </summary>
  [Collection("runtime")]
  public class EntitiesTests
  {
    /// <summary>
    /// Appends a native entity of the given class to the database and wraps it. The cast throws if
    /// the wrapper is not a T.
    /// </summary>
    static T Append<T>(IntPtr db, string className) where T : RXObject => (T)RXObject.Create(NativeHost.AppendEntity(db, className), false);

    [Fact]
    public void CurvesKeepTheirValuesAndComputeTheirMeasures()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        var arc = Append<Arc>(db, "AcDbArc");
        arc.Radius = 2;
        arc.StartAngle = 0;
        arc.EndAngle = Math.PI / 2;
        arc.Thickness = 0.5;
        // A sweep of π/2 at radius 2 gives length 2·π/2 = π; EndParam equals the end angle.
        Assert.Equal(Math.PI / 2, arc.TotalAngle, 12);
        Assert.Equal(Math.PI, arc.Length, 12);
        Assert.Equal(Math.PI / 2, arc.EndParam, 12);
        Assert.Equal(0.5, arc.Thickness);

        var circle = (Circle)RXObject.Create(NativeHost.AppendCircle(db, 1), false);
        circle.Diameter = 6;
        Assert.Equal(3, circle.Radius);
        // Diameter 6 sets radius 3, so the circumference is 2π·3 = 6π; a full circle's EndParam is
        // 2π.
        Assert.Equal(6 * Math.PI, circle.Circumference, 12);
        Assert.Equal(2 * Math.PI, circle.EndParam, 12);

        var ellipse = Append<Ellipse>(db, "AcDbEllipse");
        ellipse.RadiusRatio = 0.5;
        ellipse.StartParam = Math.PI / 4;
        ellipse.EndParam = Math.PI;
        // With ratio 0.5, parameter π/4 maps to angle atan(0.5·tan(π/4)) = atan(0.5), while π maps
        // to π.
        Assert.Equal(Math.Atan(0.5), ellipse.StartAngle, 12);
        Assert.Equal(Math.PI, ellipse.EndAngle, 12);
        // At π/2 angle and parameter coincide, and setting the start angle leaves the end
        // parameter untouched.
        ellipse.StartAngle = Math.PI / 2;
        Assert.Equal(Math.PI / 2, ellipse.StartParam, 12);
        Assert.Equal(Math.PI, ellipse.EndParam, 12);

        var point = Append<DBPoint>(db, "AcDbPoint");
        point.EcsRotation = 0.25;
        point.Thickness = 4;
        Assert.Equal(0.25, point.EcsRotation);
        Assert.Equal(4, point.Thickness);

        var ray = Append<Ray>(db, "AcDbRay");
        Assert.Equal(0, ray.StartParam);
        // A ray runs from parameter 0 to positive infinity.
        Assert.Equal(double.PositiveInfinity, ray.EndParam);
        var spline = Append<Spline>(db, "AcDbSpline");
        // A freshly appended spline throws with NotApplicable rather than returning an end
        // parameter.
        Assert.Equal(ErrorStatus.NotApplicable, Assert.Throws<Teigha.Runtime.Exception>(() => spline.EndParam).ErrorStatus);
        var mline = Append<Mline>(db, "AcDbMline");
        // Justification is cast from a raw value and must read back unchanged.
        mline.Justification = (MlineJustification)2;
        Assert.Equal((MlineJustification)2, mline.Justification);
      }
    }

    /// <summary>
    /// Each row gives start, end and the expected sweep. 1.5π to 0.5π wraps to 0.5π − 1.5π + 2π =
    /// π; 0 to 5π reduces to π; equal angles give 0.
    /// </summary>
    [Theory]
    [InlineData(1.5 * Math.PI, 0.5 * Math.PI, Math.PI)]
    [InlineData(0, 5 * Math.PI, Math.PI)]
    [InlineData(0.5 * Math.PI, 0.5 * Math.PI, 0)]
    public void ArcTotalAngleWrapsIntoOneTurn(double start, double end, double total)
    {
      using (new Services())
      {
        var arc = Append<Arc>(NativeHost.NewDatabase(), "AcDbArc");
        arc.Radius = 1;
        arc.StartAngle = start;
        arc.EndAngle = end;
        Assert.Equal(total, arc.TotalAngle, 12);
        // With radius 1 the length equals the sweep.
        Assert.Equal(total, arc.Length, 12);
      }
    }

    [Fact]
    public void TextJustifyMapsEveryAttachmentPointOntoTheTwoModes()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        var text = Append<DBText>(db, "AcDbText");
        // Every attachment point must survive a set and read of Justify.
        foreach (AttachmentPoint point in Enum.GetValues<AttachmentPoint>())
        {
          text.Justify = point;
          Assert.Equal(point, text.Justify);
        }
        // MiddleRight is stored as the right horizontal mode plus the middle vertical mode.
        text.Justify = AttachmentPoint.MiddleRight;
        Assert.Equal(TextHorizontalMode.TextRight, text.HorizontalMode);
        Assert.Equal(TextVerticalMode.TextVerticalMid, text.VerticalMode);
        Assert.IsType<MText>(RXObject.Create(NativeHost.AppendEntity(db, "AcDbMText"), false));
      }
    }

    [Fact]
    public void DynamicBlockPropertiesAreReadAndWrittenThroughTheReference()
    {
      using (new Services())
      {
        IntPtr reference = NativeHost.AppendEntity(NativeHost.NewDatabase(), "AcDbBlockReference");
        // The first property holds a double and is editable and shown, with units 2. The second
        // holds a string and is read-only and hidden.
        NativeHost.AddDynamicProperty(reference, 2.5, false, true, 2);
        NativeHost.AddDynamicProperty(reference, "Left", true, false, 0);
        var properties = new List<DynamicBlockReferenceProperty>();
        // The collection is disposed at the end of this block, so every property is read and
        // written inside it.
        using (DynamicBlockReferencePropertyCollection collection = ((BlockReference)RXObject.Create(reference, false)).DynamicBlockReferencePropertyCollection)
        {
          foreach (DynamicBlockReferenceProperty property in collection)
            properties.Add(property);
          Assert.Equal(2, properties.Count);
          Assert.Equal((short)TypeCode.Double, properties[0].PropertyTypeCode);
          Assert.False(properties[0].ReadOnly);
          Assert.True(properties[0].Show);
          Assert.Equal((DynamicBlockReferencePropertyUnitsType)2, properties[0].UnitsType);
          Assert.Equal((short)TypeCode.String, properties[1].PropertyTypeCode);
          Assert.True(properties[1].ReadOnly);
          Assert.False(properties[1].Show);

          // An int assignment is stored as the double 4.0.
          properties[0].Value = 4;
          Assert.Equal(4.0, NativeHost.DynamicPropertyValue(reference, 0));
          // A string on the double property and any value on the read-only one both throw, and
          // neither stored value changes.
          Assert.Throws<Teigha.Runtime.Exception>(() => properties[0].Value = "wide");
          Assert.Throws<Teigha.Runtime.Exception>(() => properties[1].Value = "Right");
          Assert.Equal(4.0, NativeHost.DynamicPropertyValue(reference, 0));
          Assert.Equal("Left", NativeHost.DynamicPropertyValue(reference, 1));
        }
      }
    }

    [Fact]
    public void DynamicDimensionDataAreCountedIndexedAndEnumerated()
    {
      using (new Services())
      using (var collection = new DynamicDimensionDataCollection())
      {
        // Items are added natively into the collection's own native object; the indexer and the
        // enumerator must both see them in insertion order.
        IntPtr[] items = NativeHost.AddDimensionData(collection.UnmanagedObject, 3);
        Assert.Equal(3, collection.Count);
        Assert.Equal(items[1], collection[1].UnmanagedObject);
        var enumerated = new List<IntPtr>();
        foreach (DynamicDimensionData data in collection)
          enumerated.Add(data.UnmanagedObject);
        Assert.Equal(items, enumerated);
      }
    }

    [Fact]
    public void AVisualStyleKeepsItsTypeAndHandsOutCopiesOfItsStyles()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        var style = (DBVisualStyle)RXObject.Create(NativeHost.AppendObject(db, "OdDbVisualStyle"), false);
        style.Type = (VisualStyleType)3;
        Assert.Equal((VisualStyleType)3, style.Type);
        // Each getter hands out a new copy: reading DisplayStyle again yields a different native
        // pointer, and all three copies report AutoDelete true.
        DisplayStyle display = style.DisplayStyle;
        EdgeStyle edge = style.EdgeStyle;
        FaceStyle face = style.FaceStyle;
        Assert.NotEqual(style.DisplayStyle.UnmanagedObject, display.UnmanagedObject);
        Assert.NotEqual(IntPtr.Zero, edge.UnmanagedObject);
        Assert.True(display.AutoDelete && edge.AutoDelete && face.AutoDelete);
        var other = (DBVisualStyle)RXObject.Create(NativeHost.AppendObject(db, "OdDbVisualStyle"), false);
        // Copies taken from one style, and a freshly built FaceStyle, can be set on another style.
        other.DisplayStyle = display;
        other.EdgeStyle = edge;
        other.FaceStyle = new FaceStyle();
        Assert.IsType<PlotStyle>(RXObject.Create(NativeHost.NewObject("OdPsPlotStyle"), false));
        Assert.IsType<PlotStyleTable>(RXObject.Create(NativeHost.NewObject("OdPsPlotStyleTable"), false));
      }
    }

    /// <summary>
    /// Calls PlotStyleData's first non-public instance constructor by reflection, passing the
    /// native pointer it reads from.
    /// </summary>
    static PlotStyleData ReadPlotStyleData(IntPtr data) =>
      (PlotStyleData)typeof(PlotStyleData).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)[0].Invoke(new object[] { data });

    [Fact]
    public void PlotStyleDataReadsEachFieldAtItsNativeOffset()
    {
      using (new Services())
      {
        // Colour policy 2 must turn grayscale on and dither off; the read below with policy 1
        // expects the opposite.
        IntPtr native = NativeHost.NewPlotStyleData(0xC2102030, 2, true, 80, 3, 4, 5, 6, 7, 8, 0.5, 0.25);
        PlotStyleData data = ReadPlotStyleData(native);
        // The colour value comes back unchanged, reinterpreted as a signed int.
        Assert.Equal(unchecked((int)0xC2102030), data.Color.TrueColor);
        Assert.True(data.GrayScaleOn);
        Assert.False(data.DitherOn);
        Assert.Equal(2, data.ColorPolicy);
        Assert.True(data.AdaptiveLinetype);
        Assert.Equal(80, data.Screening);
        Assert.Equal(3, data.PhysicalPenNumber);
        Assert.Equal(4, data.VirtualPenNumber);
        Assert.Equal((LineType)5, data.LineType);
        Assert.Equal((FillStyle)6, data.FillStyle);
        Assert.Equal((LineEndStyle)7, data.LineEndStyle);
        Assert.Equal((LineJoinStyle)8, data.LineJoinStyle);
        Assert.Equal(0.5, data.LinePatternSize);
        Assert.Equal(0.25, data.Lineweight);

        // Two reads of the same memory compare equal. The dithered read differs only in policy and
        // compares unequal.
        Assert.True(data == ReadPlotStyleData(native));
        PlotStyleData dithered = ReadPlotStyleData(NativeHost.NewPlotStyleData(0xC2102030, 1, true, 80, 3, 4, 5, 6, 7, 8, 0.5, 0.25));
        Assert.True(dithered.DitherOn);
        Assert.False(dithered.GrayScaleOn);
        Assert.True(data != dithered);
        // A zero pointer yields the default value.
        Assert.Equal(default(PlotStyleData), ReadPlotStyleData(IntPtr.Zero));
      }
    }

    static Dimension AppendDimension(IntPtr db) => (Dimension)RXObject.Create(NativeHost.AppendEntity(db, "AcDbRotatedDimension"), false);

    [Fact]
    public void DimensionOverridesTheDrawingsDimensionVariables()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        Dimension dim = AppendDimension(db);
        // A new dimension starts at text height 0.18. Overriding it on this dimension leaves
        // another new dimension at 0.18.
        Assert.Equal(0.18, dim.Dimtxt);
        dim.Dimtxt = 0.25;
        dim.Dimlfac = 2;
        Assert.Equal(0.25, dim.Dimtxt);
        // The override also shows in the style data the dimension returns.
        Assert.Equal(2, dim.GetDimstyleData().Dimlfac);
        Assert.Equal(0.18, AppendDimension(db).Dimtxt);

        // The sign of Dimcen picks the kind. Positive gives a mark, negative gives a line with the
        // absolute value as its size, and zero gives none.
        dim.Dimcen = 0.09;
        Assert.Equal(DimensionCenterMarkType.Mark, dim.CenterMarkType);
        dim.Dimcen = -0.09;
        Assert.Equal(0.09, dim.CenterMarkSize);
        Assert.Equal(DimensionCenterMarkType.Line, dim.CenterMarkType);
        dim.Dimcen = 0;
        Assert.Equal(DimensionCenterMarkType.None, dim.CenterMarkType);
      }
    }

    [Fact]
    public void DimensionPrefixAndSuffixStandAroundTheMeasurement()
    {
      using (new Services())
      {
        Dimension dim = AppendDimension(NativeHost.NewDatabase());
        // Dimpost keeps prefix and suffix on either side of the <> placeholder, and setting one
        // keeps the other.
        dim.Prefix = "R";
        Assert.Equal("R<>", dim.Dimpost);
        Assert.Equal("R", dim.Prefix);
        Assert.Equal("", dim.Suffix);
        dim.Suffix = " mm";
        Assert.Equal("R<> mm", dim.Dimpost);
        dim.Prefix = "D";
        Assert.Equal("D<> mm", dim.Dimpost);
        dim.Prefix = "";
        Assert.Equal("<> mm", dim.Dimpost);
        Assert.Equal(" mm", dim.Suffix);

        dim.AlternateSuffix = "in";
        // Alternate units use Dimapost in the same way, so setting only the suffix gives "<>in"
        // and an empty prefix.
        Assert.Equal("<>in", dim.Dimapost);
        Assert.Equal("", dim.AlternatePrefix);
        // A Dimpost without the <> placeholder gives an empty prefix and suffix.
        dim.Dimpost = "mm";
        Assert.Equal("", dim.Prefix);
        Assert.Equal("", dim.Suffix);
      }
    }

    /// <summary>
    /// The two low Dimzin bits encode feet and inches together: both suppressed is 0, neither is 1,
    /// inches only is 2, feet only is 3.
    /// </summary>
    [Theory]
    [InlineData(true, true, 0)]
    [InlineData(false, false, 1)]
    [InlineData(false, true, 2)]
    [InlineData(true, false, 3)]
    public void DimensionZeroSuppressionOfFeetAndInchesSharesTheTwoLowBits(bool feet, bool inches, int bits)
    {
      using (new Services())
      {
        Dimension dim = AppendDimension(NativeHost.NewDatabase());
        foreach (int start in new[] { 0, 1, 2, 3 })
        {
          // Starting from each low-bit value with bits 4 and 8 set shows that the result depends
          // only on the two flags, and that the upper bits survive.
          dim.Dimzin = start | 12;
          dim.SuppressZeroFeet = feet;
          dim.SuppressZeroInches = inches;
          Assert.Equal(bits | 12, dim.Dimzin);
          Assert.Equal(feet, dim.SuppressZeroFeet);
          Assert.Equal(inches, dim.SuppressZeroInches);
          Assert.True(dim.SuppressLeadingZeros && dim.SuppressTrailingZeros);
        }
        // Dimalttz uses the same two-bit encoding; set here in the other order, the flags must
        // still give the same bits.
        dim.AltToleranceSuppressZeroInches = inches;
        dim.AltToleranceSuppressZeroFeet = feet;
        Assert.Equal(bits, dim.Dimalttz);
      }
    }

    [Fact]
    public void DimensionLeadingAndTrailingZeroSuppressionAreBitsOfTheirOwn()
    {
      using (new Services())
      {
        Dimension dim = AppendDimension(NativeHost.NewDatabase());
        // Starting from 1, setting leading (4) and trailing (8) gives 13. Clearing leading gives
        // 9, with the feet and inches bits untouched.
        dim.Dimzin = 1;
        dim.SuppressLeadingZeros = true;
        dim.SuppressTrailingZeros = true;
        Assert.Equal(13, dim.Dimzin);
        dim.SuppressLeadingZeros = false;
        Assert.Equal(9, dim.Dimzin);
        Assert.False(dim.SuppressZeroFeet);
        dim.SuppressAngularTrailingZeros = true;
        // Angular trailing zeros are bit 2 of Dimazin, which leaves the leading flag off.
        Assert.Equal(2, dim.Dimazin);
        Assert.False(dim.SuppressAngularLeadingZeros);
        dim.ToleranceSuppressTrailingZeros = true;
        Assert.True(dim.ToleranceSuppressTrailingZeros);
        // Tolerance trailing zeros are bit 8 of Dimtzin.
        Assert.Equal(8, dim.Dimtzin);
      }
    }
  }
}
