/*
 * Checks value types, small collections and type converters of the database, graphics and geometry
 * wrappers without starting the runtime. The tests cover equality operators, hash codes, ToString
 * formats, index and bounds rules, and culture-aware parsing. Object ids here are built from
 * arbitrary integers and are only compared or printed, never opened. None of these classes joins
 * the runtime collection, so they may run in parallel with the others.
 */
using System;
using System.Collections;
using System.Globalization;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Xunit;
using GiPolyline = Teigha.GraphicsInterface.Polyline;
using GiPolylineCollection = Teigha.GraphicsInterface.PolylineCollection;
using FontDescriptor = Teigha.GraphicsInterface.FontDescriptor;
using PixelBGRA32 = Teigha.GraphicsInterface.PixelBGRA32;

namespace TD_Mgd.Tests
{
  public class DbValueTests
  {
    static ObjectId Id(int n) => new ObjectId(new IntPtr(n));

    [Fact]
    public void FullDwgVersionComparesHashesAndPrintsBothParts()
    {
      var v = new FullDwgVersion(DwgVersion.vAC15, (MaintenanceReleaseVersion)2);
      Assert.True(v == new FullDwgVersion(DwgVersion.vAC15, (MaintenanceReleaseVersion)2));
      Assert.True(v != new FullDwgVersion(DwgVersion.vAC15, (MaintenanceReleaseVersion)3));
      Assert.True(v != new FullDwgVersion(DwgVersion.vAC18, (MaintenanceReleaseVersion)2));
      // The expected hash is 637, written as 5 × 127 + 2 with the maintenance release 2 as the
      // last term.
      Assert.Equal(5 * 127 + 2, v.GetHashCode());
      Assert.Equal("vAC15,2", v.ToString());
    }

    [Fact]
    public void IdPairComparesKeyValueAndBothFlags()
    {
      var p = new IdPair(Id(1), Id(2), true, false, true);
      // Equality ignores the fourth constructor argument: p has it false and still equals a pair
      // with it true, while changing the third or fifth argument breaks equality.
      Assert.True(p == new IdPair(Id(1), Id(2), true, true, true));
      Assert.True(p != new IdPair(Id(9), Id(2), true, false, true));
      Assert.True(p != new IdPair(Id(1), Id(9), true, false, true));
      Assert.True(p != new IdPair(Id(1), Id(2), false, false, true));
      Assert.True(p != new IdPair(Id(1), Id(2), true, false, false));
      // ToString prints the two ids, then the third and fifth arguments as c and t.
      Assert.Equal("((1),(2))(c=True,t=True)", p.ToString());
    }

    [Fact]
    public void PlotStyleDescriptorComparesIdAndType()
    {
      var d = new PlotStyleDescriptor(Id(7), PlotStyleNameType.PlotStyleNameById);
      Assert.True(d == new PlotStyleDescriptor(Id(7), PlotStyleNameType.PlotStyleNameById));
      Assert.True(d != new PlotStyleDescriptor(Id(8), PlotStyleNameType.PlotStyleNameById));
      Assert.True(d != new PlotStyleDescriptor(Id(7), PlotStyleNameType.PlotStyleNameByLayer));
      Assert.Equal(7, d.GetHashCode());
      Assert.Equal("((7),PlotStyleNameById)", d.ToString());
    }

    [Fact]
    public void DBObjectReferenceCollectionKeepsReferencesAndRejectsOtherTypes()
    {
      var c = new DBObjectReferenceCollection();
      var a = new DBObjectReference(Id(1), 0);
      var b = new DBObjectReference(Id(2), 1);
      c.Add(a);
      c.Insert(0, b);
      Assert.Equal(1, c.IndexOf(a));
      Assert.True(c.Contains(b));
      // Contains compares the second argument too, so the same id with 5 instead of 1 is not
      // found.
      Assert.False(c.Contains(new DBObjectReference(Id(2), 5)));
      c.Remove(b);
      Assert.Equal(Id(1), c[0].ObjectId);
      // Adding a string through the non-generic IList throws InvalidCastException and leaves one
      // element behind.
      Assert.Throws<InvalidCastException>(() => ((IList)c).Add("not a reference"));
      Assert.Single(c);
    }

    [Fact]
    public void SecurityParametersCompareEveryField()
    {
      // The factory varies only the key length, so any inequality below comes from that field.
      SecurityParameters Make(uint keyLength) => new SecurityParameters("pw", "prov", "subj", "iss", "42", "note", "ts",
        SecurityActions.SignData, SecurityAlgorithm.RC4, keyLength, 1);
      var s = Make(40);
      Assert.True(s == Make(40));
      Assert.True(s.Equals((object)Make(40)));
      Assert.True(s != Make(128));
      Assert.False(s == null);
      Assert.True((SecurityParameters)null == null);
      Assert.Equal("(pw,prov,subj,iss,42,note,ts,SignData,RC4,40,1)", s.ToString());
    }

    [Fact]
    public void SummaryInfoBuilderRoundTripsAndMergesLegacyProperties()
    {
      var b = new DatabaseSummaryInfoBuilder();
      b.Title = "Plan";
      b.Author = "Ann";
      b.RevisionNumber = "B";
      b.CustomPropertyTable["Client"] = "ACME";
#pragma warning disable 618
      b.CustomProperties["Site"] = "North";
#pragma warning restore 618
      DatabaseSummaryInfo info = b.ToDatabaseSummaryInfo();
      Assert.Equal("Plan", info.Title);
      Assert.Equal("Ann", info.Author);
      Assert.Equal("ACME", info.CustomPropertyTable["Client"]);
      Assert.Equal("North", info.CustomPropertyTable["site"]); // StringDictionary keeps its keys in lower case
      var again = new DatabaseSummaryInfoBuilder(info);
      Assert.Equal("B", again.RevisionNumber);
      // The rebuilt builder holds both entries: the one set through CustomPropertyTable and the
      // legacy one merged into it.
      Assert.Equal(2, again.CustomPropertyTable.Count);
      Assert.Null(again.Subject);
      // Building again still merges the legacy entry, so the first conversion did not consume it.
      Assert.Equal("North", b.ToDatabaseSummaryInfo().CustomPropertyTable["site"]);
    }

    [Fact]
    public void HomeViewsAreEqualOnlyToThemselves()
    {
      var view = new DbHomeView(IntPtr.Zero, false);
      DbHomeView same = view;
      Assert.True(view == same && view.Equals(same));
      // Equality is by reference: a second wrapper over the same zero pointer is not equal.
      Assert.True(view != new DbHomeView(IntPtr.Zero, false) && view != null);
      Assert.True((DbHomeView)null == null);
    }
  }

  public class DbConverterTests
  {
    /// <summary>
    /// German uses a decimal comma, which shows whether the converters honour the culture they are
    /// given.
    /// </summary>
    static readonly CultureInfo German = CultureInfo.GetCultureInfo("de-DE");

    [Fact]
    public void LineWeightConverterWritesHundredthsAndNamesTheOtherWeights()
    {
      var c = new LineWeightConverter();
      // Weights are written in hundredths with two decimals, so LineWeight025 becomes 0.25.
      Assert.Equal("0.25", c.ConvertToInvariantString(LineWeight.LineWeight025));
      Assert.Equal("2.11", c.ConvertToInvariantString(LineWeight.LineWeight211));
      Assert.Equal(LineWeight.LineWeight025, c.ConvertFromInvariantString("0.25"));
      // -0.01 parses to ByLayer, while a value that matches no weight, such as 0.26 below, throws
      // FormatException.
      Assert.Equal(LineWeight.ByLayer, c.ConvertFromInvariantString("-0.01"));
      Assert.Equal("ByBlock", c.ConvertTo(null, German, LineWeight.ByBlock, typeof(string)));
      Assert.Equal("Default", c.ConvertTo(null, German, LineWeight.ByLineWeightDefault, typeof(string)));
      Assert.Equal("0,50", c.ConvertTo(null, German, LineWeight.LineWeight050, typeof(string)));
      // With the German culture, 0,50 parses back to LineWeight050, and names such as bylayer
      // match without regard to case.
      Assert.Equal(LineWeight.LineWeight050, c.ConvertFrom(null, German, "0,50"));
      Assert.Equal(LineWeight.ByLayer, c.ConvertFrom(null, German, "bylayer"));
      Assert.True(c.CanConvertFrom(typeof(string)));
      Assert.Throws<FormatException>(() => c.ConvertFromInvariantString("0.26"));
    }

    [Fact]
    public void UnitsConverterRoundTripsNamesIgnoringCase()
    {
      var c = new UnitsConverter();
      Assert.Equal("Millimeters", c.ConvertToInvariantString(UnitsValue.Millimeters));
      Assert.Equal("Parsecs", c.ConvertTo(null, German, UnitsValue.Parsecs, typeof(string)));
      // Names match regardless of case, and an unknown name throws FormatException.
      Assert.Equal(UnitsValue.Meters, c.ConvertFromInvariantString("meters"));
      Assert.Equal(UnitsValue.LightYears, c.ConvertFrom(null, German, "LIGHTYEARS"));
      Assert.Throws<FormatException>(() => c.ConvertFromInvariantString("Furlongs"));
    }
  }

  public class MeshHatchAndCurveValueTests
  {
    [Fact]
    public void MeshDataCollectionAcceptsOnlyTheCollectionsItHolds()
    {
      var points = new Point3dCollection();
      var faces = new Int32Collection();
      var colors = new EntityColorCollection();
      // Each setter accepts only the instance given to the constructor. A different collection of
      // the same type throws a Teigha exception, while null is accepted for the material ids that
      // were passed as null.
      var m = new MeshDataCollection(points, faces, colors, null);
      m.VertexArray = points;
      m.FaceArray = faces;
      m.ColorArray = colors;
      m.MaterialIdArray = null;
      Assert.Same(points, m.VertexArray);
      Assert.Throws<Teigha.Runtime.Exception>(() => m.VertexArray = new Point3dCollection());
      Assert.Throws<Teigha.Runtime.Exception>(() => m.FaceArray = new Int32Collection());
      Assert.Throws<Teigha.Runtime.Exception>(() => m.ColorArray = new EntityColorCollection());
    }

    [Fact]
    public void HatchLoopHoldsBulgesForPolylinesAndCurvesOtherwise()
    {
      var poly = new HatchLoop(HatchLoopTypes.Polyline);
      Assert.True(poly.IsPolyline);
      Assert.NotNull(poly.Polyline);
      // A polyline loop exposes Polyline and no Curves; a default loop is the reverse.
      Assert.Null(poly.Curves);
      var curves = new HatchLoop(HatchLoopTypes.Default);
      Assert.False(curves.IsPolyline);
      Assert.Null(curves.Polyline);
      Assert.NotNull(curves.Curves);
    }

    [Fact]
    public void CurveBoundaryDataComparesOrientationsAndCurveArrays()
    {
      // The wrapper code fills these fields from the native boundary; a test stands in for it.
      static CurveBoundaryData With(string field, object value)
      {
        // The struct is boxed so that reflection's SetValue changes the boxed copy; passing an
        // unboxed struct value would box a temporary, and the change would be lost.
        object boxed = new CurveBoundaryData();
        typeof(CurveBoundaryData).GetField(field, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(boxed, value);
        return (CurveBoundaryData)boxed;
      }
      var plain = new CurveBoundaryData();
      Assert.True(plain == new CurveBoundaryData());
      Assert.True(plain.Equals(new CurveBoundaryData()));
      Assert.False(plain.Equals("boundary"));
      Assert.True(plain != With("orientation2d", true));
      Assert.True(plain != With("orientation3d", true));
      // An empty array is not equal to the default value's null array, so the comparison tells
      // null from empty.
      Assert.True(plain != With("curve2ds", new Curve2d[0]));
      Assert.True(plain != With("curve3ds", new Entity3d[0]));
    }
  }

  public class GraphicsValueTests
  {
    [Fact]
    public void FontDescriptorComparesAllPartsAndPrintsThem()
    {
      var f = new FontDescriptor("Arial", true, false, 0, 34);
      Assert.True(f == new FontDescriptor("Arial", true, false, 0, 34));
      // Name comparison is case-sensitive: Arial and arial differ.
      Assert.True(f != new FontDescriptor("arial", true, false, 0, 34));
      Assert.True(f != new FontDescriptor("Arial", true, true, 0, 34));
      Assert.True(f != new FontDescriptor("Arial", true, false, 1, 34));
      // ToString prints the parts in the order second, fourth, third, fifth, first, not in
      // constructor order.
      Assert.Equal("(True,0,False,34,Arial)", f.ToString());
    }

    [Fact]
    public void PixelBGRA32ReadsBlueFromTheHighByteAndRefusesChanges()
    {
      var p = new PixelBGRA32(0x11223344u);
      // 0x11223344 splits from the high byte down into Blue 0x11, Green 0x22, Red 0x33 and Alpha
      // 0x44.
      Assert.Equal((0x11, 0x22, 0x33, 0x44), ((int)p.Blue, (int)p.Green, (int)p.Red, (int)p.Alpha));
      // Setting Red to the value it already holds, 0x33, is accepted, while setting Red or Alpha
      // to 0 throws.
      p.Red = 0x33;
      Assert.Throws<Teigha.Runtime.Exception>(() => p.Red = 0);
      Assert.Throws<Teigha.Runtime.Exception>(() => p.Alpha = 0);
      // init clears the colour channels to 0 and sets Alpha to 255.
      p.init();
      Assert.Equal((0, 0, 0, 255), ((int)p.Blue, (int)p.Green, (int)p.Red, (int)p.Alpha));
    }

    [Fact]
    public void GiPolylineCollectionGrowsAndChecksBounds()
    {
      // A capacity of 1 must grow to take three polylines.
      var c = new GiPolylineCollection(1);
      var lines = new[] { new GiPolyline(), new GiPolyline(), new GiPolyline() };
      foreach (var l in lines) c.Add(l);
      Assert.Equal(3, c.Count);
      c.RemoveAt(0);
      Assert.Same(lines[1], c[0]);
      Assert.Same(lines[2], c[1]);
      // After the removal the count is 2, so indexes 2 and -1 are both out of range for RemoveAt
      // and the indexer.
      Assert.Throws<ArgumentOutOfRangeException>(() => c.RemoveAt(2));
      Assert.Throws<ArgumentOutOfRangeException>(() => c.RemoveAt(-1));
      Assert.Throws<ArgumentOutOfRangeException>(() => c[2]);
    }
  }
}
