/*
 * Defines one caller overrule per overrule kind and checks that each one, once added for the
 * circle class, is reached when native code acts on a circle. Each test class instance opens
 * Services and a native database and turns overruling on in its constructor, then turns overruling
 * off and closes Services in Dispose. Tests make circles in that database, add an overrule, and
 * call NativeHost to transform, erase, draw, intersect, grip or snap. They then compare the
 * circle, the returned points or the recorded calls. Disposing or removing the overrule and
 * repeating the call shows what the entity does by itself.
 */
using System;
using System.Collections.Generic;
using StandIn;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.GraphicsInterface;
using Teigha.Runtime;
using Xunit;
using TeighaException = Teigha.Runtime.Exception;

namespace TD_Mgd.Tests
{
  /// <summary>A caller's transform overrule: it records the entities it sees and leaves them as they are.</summary>
  class CallersTransformOverrule : TransformOverrule
  {
    /// <summary>
    /// Every entity handed to either transform method, in call order.
    /// </summary>
    public readonly List<Entity> Seen = new List<Entity>();
    /// <summary>
    /// Consulted only once SetCustomFilter is active.
    /// </summary>
    public Func<RXObject, bool> Applicable = s => true;

    public override void SetExtensionDictionaryEntryFilter(string entryName) { }
    public override void SetXDataFilter(string registeredApplicationName) { }
    public override bool IsApplicable(RXObject overruledSubject) { return Applicable(overruledSubject); }
    /// <summary>
    /// How many times the base transform runs on the entity: 0 leaves it unchanged, and 2 applies
    /// the matrix twice.
    /// </summary>
    public int BaseCalls;
    public override void TransformBy(Entity entity, Matrix3d transform)
    {
      Seen.Add(entity);
      for (int i = 0; i < BaseCalls; i++)
        base.TransformBy(entity, transform);
    }
    /// <summary>
    /// With no base calls it returns the entity itself, so the host's copy is the original object.
    /// </summary>
    public override Entity GetTransformedCopy(Entity entity, Matrix3d transform)
    {
      Seen.Add(entity);
      return BaseCalls > 0 ? base.GetTransformedCopy(entity, transform) : entity;
    }
  }

  class CallersGeometryOverrule : GeometryOverrule
  {
    public override void SetExtensionDictionaryEntryFilter(string entryName) { }
    public override void SetXDataFilter(string registeredApplicationName) { }
    public override void IntersectWith(Entity entity, Entity otherEntity, Intersect intersectType, Point3dCollection points, IntPtr thisGraphicSystemMarker, IntPtr otherGraphicSystemMarker)
    {
      base.IntersectWith(entity, otherEntity, intersectType, points, thisGraphicSystemMarker, otherGraphicSystemMarker);
      // Appends a point whose x and y are the two circles' diameters after whatever points the
      // base found, so radii 1 and 3 give (2,6,0).
      points.Add(new Point3d(((Circle)entity).Diameter, ((Circle)otherEntity).Diameter, 0));
    }
  }

  class CallersGripOverrule : GripOverrule
  {
    public override void SetExtensionDictionaryEntryFilter(string entryName) { }
    public override void SetXDataFilter(string registeredApplicationName) { }
    public override void GetGripPoints(Entity entity, Point3dCollection gripPoints, IntegerCollection snapModes, IntegerCollection geometryIds)
    {
      base.GetGripPoints(entity, gripPoints, snapModes, geometryIds);
      // Drops the first point from the base and appends (1,2,3), so the count stays the same.
      gripPoints.RemoveAt(0);
      gripPoints.Add(new Point3d(1, 2, 3));
    }
    public override void GetGripPoints(Entity entity, GripDataCollection grips, double curViewUnitSize, int gripSize, Vector3d curViewDir, GetGripPointsFlags bitFlags)
    {
      // Snapshots the grips so they can be compared after the collection is edited.
      var all = new List<GripData>(grips);
      Assert.Equal(grips.Count, all.Count);
      // Contains finds the second grip, and Remove reports success for the first, which is then
      // absent.
      bool hasSecond = grips.Contains(all[1]), removed = grips.Remove(all[0]), hasFirst = grips.Contains(all[0]);
      Assert.True(hasSecond && removed && !hasFirst);
      // The first and second grips are then added at the end.
      grips.Add(all[0]);
      grips.Add(all[1]);
    }
    /// <summary>Moves the grips by one along x, whatever the offset.</summary>
    public override void MoveGripPointsAt(Entity entity, GripDataCollection grips, Vector3d offset, MoveGripPointsFlags bitFlags)
    {
      // The offset the caller passes is ignored.
      base.MoveGripPointsAt(entity, grips, new Vector3d(1, 0, 0), bitFlags);
    }
    public override void GetStretchPoints(Entity entity, Point3dCollection stretchPoints)
    {
      // Gives the diameter along x alone, without consulting the base.
      stretchPoints.Add(new Point3d(((Circle)entity).Diameter, 0, 0));
    }
  }

  /// <summary>Adds the pick point to the snap points the entity itself gives.</summary>
  class CallersOsnapOverrule : OsnapOverrule
  {
    public override void SetExtensionDictionaryEntryFilter(string entryName) { }
    public override void SetXDataFilter(string registeredApplicationName) { }
    public override void GetObjectSnapPoints(Entity entity, ObjectSnapModes snapMode, IntPtr gsSelectionMark, Point3d pickPoint, Point3d lastPoint, Matrix3d viewTransform, Point3dCollection snapPoints, IntegerCollection geometryIds)
    {
      base.GetObjectSnapPoints(entity, snapMode, gsSelectionMark, pickPoint, lastPoint, viewTransform, snapPoints, geometryIds);
      // The pick point is appended after the entity's own snap points.
      snapPoints.Add(pickPoint);
    }
  }

  class CallersHighlightOverrule : HighlightOverrule
  {
    public override void SetExtensionDictionaryEntryFilter(string entryName) { }
    public override void SetXDataFilter(string registeredApplicationName) { }
  }

  class CallersSubentityOverrule : SubentityOverrule
  {
    public readonly List<int> Deleted = new List<int>();
    public override void SetExtensionDictionaryEntryFilter(string entryName) { }
    public override void SetXDataFilter(string registeredApplicationName) { }
    public override void DeleteSubentPaths(Entity entity, FullSubentityPath[] paths)
    {
      // Records how many paths each call received before passing them to the base.
      Deleted.Add(paths.Length);
      base.DeleteSubentPaths(entity, paths);
    }
  }

  /// <summary>Draws a circle for each drawable, after giving it a colour.</summary>
  class CallersDrawableOverrule : DrawableOverrule
  {
    public override void SetExtensionDictionaryEntryFilter(string entryName) { }
    public override void SetXDataFilter(string registeredApplicationName) { }
    /// <summary>
    /// Sets colour 3 before asking the base, so the traits the world draw sees hold that colour.
    /// </summary>
    public override int SetAttributes(Drawable drawable, DrawableTraits traits)
    {
      ((SubEntityTraits)traits).Color = 3;
      return base.SetAttributes(drawable, traits);
    }
    public override bool WorldDraw(Drawable drawable, WorldDraw wd)
    {
      // The circle's radius is the current colour, 3, which makes the trait visible in the drawn
      // output; the base then draws the drawable itself.
      wd.Geometry.Circle(new Point3d(0, 0, 0), wd.SubEntityTraits.Color, new Vector3d(0, 0, 1));
      return base.WorldDraw(drawable, wd);
    }
    /// <summary>
    /// Adds 4 to whatever flags the base reports.
    /// </summary>
    public override int ViewportDrawLogicalFlags(Drawable drawable, ViewportDraw vd) { return 4 + base.ViewportDrawLogicalFlags(drawable, vd); }
    public override void ViewportDraw(Drawable drawable, ViewportDraw vd)
    {
      // Draws a radius-2 circle before the base viewport draw.
      vd.Geometry.Circle(new Point3d(0, 0, 0), 2, new Vector3d(0, 0, 1));
      base.ViewportDraw(drawable, vd);
    }
  }

  /// <summary>Keeps circles larger than 5 from being erased; records each open and close.</summary>
  class CallersObjectOverrule : ObjectOverrule
  {
    public readonly List<string> Seen = new List<string>();
    /// <summary>
    /// Records the open mode and then opens normally.
    /// </summary>
    public override void Open(DBObject dbObject, OpenMode mode) { Seen.Add("open " + mode); base.Open(dbObject, mode); }
    public override void Close(DBObject dbObject) { Seen.Add("close"); base.Close(dbObject); }
    /// <summary>
    /// Read through IsApplicable, which the host consults only under a custom filter.
    /// </summary>
    public bool Admits = true;
    public override bool IsApplicable(RXObject overruledSubject) { return Admits; }
    public override void Erase(DBObject dbObject, bool erasing)
    {
      // The refusal surfaces to the host as the status InvalidInput, and the erase does not take
      // place.
      if (((Circle)dbObject).Diameter > 5)
        throw new TeighaException(ErrorStatus.InvalidInput);
      base.Erase(dbObject, erasing);
    }
    public override void SetExtensionDictionaryEntryFilter(string entryName) { }
    public override void SetXDataFilter(string registeredApplicationName) { }
  }

  class CallersPropertiesOverrule : PropertiesOverrule
  {
    public override void SetExtensionDictionaryEntryFilter(string entryName) { }
    public override void SetXDataFilter(string registeredApplicationName) { }
  }

  [Collection("runtime")]
  public class OverrulesTests : IDisposable
  {
    /// <summary>
    /// A row-major uniform scale by 2, so each transform doubles a circle's diameter.
    /// </summary>
    static readonly double[] Twice = { 2, 0, 0, 0, 0, 2, 0, 0, 0, 0, 2, 0, 0, 0, 0, 1 };

    /// <summary>
    /// The field initializer runs before the constructor body, so Services already exists when the
    /// database is made.
    /// </summary>
    readonly Services m_services = new Services();
    readonly IntPtr m_db;

    /// <summary>
    /// xUnit makes a new instance for each test, so every test gets its own database with
    /// overruling on.
    /// </summary>
    public OverrulesTests()
    {
      m_db = NativeHost.NewDatabase();
      Overrule.Overruling = true;
    }

    /// <summary>
    /// Overruling is turned off before Services closes.
    /// </summary>
    public void Dispose()
    {
      Overrule.Overruling = false;
      m_services.Dispose();
    }

    /// <summary>
    /// Wraps the native class descriptor that has the given name.
    /// </summary>
    static RXClass Class(string name) => (RXClass)RXObject.Create(NativeHost.RxClass(name), false);

    Circle NewCircle(double radius) => (Circle)RXObject.Create(NativeHost.AppendCircle(m_db, radius), false);

    /// <summary>
    /// Adds the overrule for the circle class.
    /// </summary>
    static void Add(Overrule overrule) => Overrule.AddOverrule(Class("AcDbCircle"), overrule, true);

    [Fact]
    public void OverrulesAreAddedQueriedAndRemovedPerClass()
    {
      Circle circle = NewCircle(1);
      RXClass transformOverrules = Class("OdDbTransformOverrule");
      using (var overrule = new CallersTransformOverrule())
      {
        Assert.False(Overrule.HasOverrule(circle, transformOverrules));
        // Adding the overrule for the entity class also makes it apply to a circle.
        Overrule.AddOverrule(Class("AcDbEntity"), overrule, false);
        Assert.True(Overrule.HasOverrule(circle, transformOverrules));
        // HasOverrule checks by the overrule's kind, so a transform overrule does not answer for
        // grips.
        Assert.False(Overrule.HasOverrule(circle, Class("OdDbGripOverrule")));
        Overrule.RemoveOverrule(Class("AcDbEntity"), overrule);
        Assert.False(Overrule.HasOverrule(circle, transformOverrules));
      }
      // The flag is global; the constructor set it on, and it is set back on here.
      Overrule.Overruling = false;
      Assert.False(Overrule.Overruling);
      Overrule.Overruling = true;
      Assert.True(Overrule.Overruling);
      // DynamicLinker returns the same instance on each read.
      Assert.Same(SystemObjects.DynamicLinker, SystemObjects.DynamicLinker);
    }

    [Fact]
    public void EachKindOfOverruleIsMadeByItsCallerAndAdded()
    {
      Circle circle = NewCircle(1);
      var overrules = new Dictionary<string, Overrule>
      {
        { "OdDbGeometryOverrule", new CallersGeometryOverrule() }, { "OdDbGripOverrule", new CallersGripOverrule() },
        { "OdDbHighlightOverrule", new CallersHighlightOverrule() }, { "OdDbTransformOverrule", new CallersTransformOverrule() },
        { "OdDbSubentityOverrule", new CallersSubentityOverrule() }, { "OdGiDrawableOverrule", new CallersDrawableOverrule() },
        { "OdDbObjectOverrule", new CallersObjectOverrule() }, { "OdDbPropertiesOverrule", new CallersPropertiesOverrule() },
        { "OdDbOsnapOverrule", new CallersOsnapOverrule() },
      };
      // Each kind is added, checked both under its own class and under the common overrule class,
      // and then disposed.
      foreach (KeyValuePair<string, Overrule> kind in overrules)
      {
        Add(kind.Value);
        Assert.True(Overrule.HasOverrule(circle, Class(kind.Key)), kind.Key);
        Assert.True(Overrule.HasOverrule(circle, Class("OdRxOverrule")));
        // Disposing an overrule also removes it, so HasOverrule turns false without a
        // RemoveOverrule call.
        kind.Value.Dispose();
        Assert.False(Overrule.HasOverrule(circle, Class(kind.Key)), kind.Key);
      }
    }

    [Fact]
    public void TransformOverruleRunsWhenTheHostTransformsAndNotOnceRemoved()
    {
      Circle circle = NewCircle(1);
      using (var overrule = new CallersTransformOverrule())
      {
        Add(overrule);
        // The host reports OK, but with no base call the diameter stays 2.
        Assert.Equal(ErrorStatus.OK, NativeHost.TransformBy(circle.UnmanagedObject, Twice));
        Assert.Equal(2d, circle.Diameter);
        Assert.IsType<Circle>(Assert.Single(overrule.Seen));
        IntPtr copy;
        Assert.Equal(ErrorStatus.OK, NativeHost.GetTransformedCopy(circle.UnmanagedObject, Twice, out copy));
        // The copy is the circle itself, because the overrule returned its argument.
        Assert.Equal(circle.UnmanagedObject, copy);

        Overrule.RemoveOverrule(Class("AcDbCircle"), overrule);
        // Once removed, the entity scales itself: 2 becomes 4, and the overrule sees nothing new.
        Assert.Equal(ErrorStatus.OK, NativeHost.TransformBy(circle.UnmanagedObject, Twice));
        Assert.Equal(4d, circle.Diameter);
        Assert.Equal(2, overrule.Seen.Count);
      }
    }

    [Fact]
    public void AnOverruleHandsOnToTheEntityThroughItsBase()
    {
      Circle circle = NewCircle(1);
      using (var overrule = new CallersTransformOverrule { BaseCalls = 2 })
      {
        Add(overrule);
        // Two base calls scale 2 to 4 to 8.
        Assert.Equal(ErrorStatus.OK, NativeHost.TransformBy(circle.UnmanagedObject, Twice));
        Assert.Equal(8d, circle.Diameter);
        IntPtr copy;
        Assert.Equal(ErrorStatus.OK, NativeHost.GetTransformedCopy(circle.UnmanagedObject, Twice, out copy));
        // The base copy scales the now 8-wide circle once, giving 16.
        Assert.Equal(16d, ((Circle)RXObject.Create(copy, false)).Diameter);
      }
    }

    [Fact]
    public void WithOverrulingOffTheEntityDoesItsOwnPart()
    {
      Circle circle = NewCircle(1);
      using (var overrule = new CallersTransformOverrule())
      {
        Add(overrule);
        // With overruling off the added overrule is bypassed, and the entity makes its own copy: 2
        // becomes 4.
        Overrule.Overruling = false;
        IntPtr copy;
        Assert.Equal(ErrorStatus.OK, NativeHost.GetTransformedCopy(circle.UnmanagedObject, Twice, out copy));
        Assert.Equal(4d, ((Circle)RXObject.Create(copy, true)).Diameter);
        Assert.Empty(overrule.Seen);
      }
    }

    [Fact]
    public void ObjectOverruleDecidesTheEraseAndSeesOpenAndClose()
    {
      var db = (Database)RXObject.Create(m_db, false);
      var erased = new List<double>();
      // The handler collects the diameters of erased circles and fires only for erasures that
      // succeed.
      db.ObjectErased += (s, e) => erased.Add(((Circle)e.DBObject).Diameter);
      Circle small = NewCircle(1), large = NewCircle(5);
      using (var overrule = new CallersObjectOverrule())
      {
        Add(overrule);
        Assert.Equal(ErrorStatus.OK, NativeHost.OpenObject(large.UnmanagedObject, OpenMode.ForWrite));
        Assert.Equal(ErrorStatus.OK, NativeHost.CloseObject(large.UnmanagedObject));
        Assert.Equal(new[] { "open ForWrite", "close" }, overrule.Seen);
        // The diameter-10 circle is refused, and no erase event is raised for it.
        Assert.Equal(ErrorStatus.InvalidInput, NativeHost.EraseObject(large.UnmanagedObject, true));
        Assert.Equal(ErrorStatus.OK, NativeHost.EraseObject(small.UnmanagedObject, true));
        Assert.Equal(new[] { 2d }, erased);
      }
      // After disposal the overrule no longer refuses, so the large circle is erased and its
      // diameter 10 is recorded.
      Assert.Equal(ErrorStatus.OK, NativeHost.EraseObject(large.UnmanagedObject, true));
      Assert.Equal(new[] { 2d, 10d }, erased);
    }

    [Fact]
    public void ObjectOverruleFiltersLeaveTheRefusedToTheObjectItself()
    {
      Circle first = NewCircle(5), second = NewCircle(5);
      using (var overrule = new CallersObjectOverrule { Admits = false })
      {
        // Under the custom filter with Admits false the overrule is skipped, so the large circle
        // erases as usual.
        overrule.SetCustomFilter();
        Add(overrule);
        Assert.Equal(ErrorStatus.OK, NativeHost.EraseObject(first.UnmanagedObject, true));
        // The id filter replaces the custom one. The first circle is outside the ids and unerases
        // normally, while the second is inside and is refused.
        overrule.SetIdFilter(new[] { new ObjectId(second.UnmanagedObject) });
        Assert.Equal(ErrorStatus.OK, NativeHost.EraseObject(first.UnmanagedObject, false));
        Assert.Equal(ErrorStatus.InvalidInput, NativeHost.EraseObject(second.UnmanagedObject, true));
      }
    }

    [Fact]
    public void SubentityOverruleDeletesForTheEntity()
    {
      Circle circle = NewCircle(1);
      using (var overrule = new CallersSubentityOverrule())
      {
        Add(overrule);
        // With no paths passed, the overrule records a length of 0.
        Assert.Equal(ErrorStatus.OK, NativeHost.DeleteSubentPaths(circle.UnmanagedObject));
        // The path the host hands on reaches the entity through the overrule's base with its ids: the path is
        // the circle's own (not another entity's), only the circle has no edge to delete.
        Assert.Equal(ErrorStatus.NotApplicable, NativeHost.DeleteSubentPaths(circle.UnmanagedObject, circle.UnmanagedObject));
        // The two calls passed 0 and 1 paths.
        Assert.Equal(new[] { 0, 1 }, overrule.Deleted);
      }
      // Without the overrule the entity gives the same NotApplicable result.
      Assert.Equal(ErrorStatus.NotApplicable, NativeHost.DeleteSubentPaths(circle.UnmanagedObject, circle.UnmanagedObject));
    }

    [Fact]
    public void DrawableOverruleDrawsForTheDrawable()
    {
      IntPtr drawable = NativeHost.NewObject("AcGiDrawable");
      Circle circle = NewCircle(1);
      using (var overrule = new CallersDrawableOverrule())
      {
        // Added both for the drawable class and for circles, so both kinds of object below reach
        // it.
        Overrule.AddOverrule(Class("AcGiDrawable"), overrule, true);
        Add(overrule);
        Assert.Equal(new[] { "Circle (0,0,0) 3 <0,0,1>" }, NativeHost.Drawn(NativeHost.DrawOverruled(drawable, m_db)));
        // The overrule's radius-3 circle comes first, then the circle draws itself with radius 1.
        Assert.Equal(new[] { "Circle (0,0,0) 3 <0,0,1>", "Circle (0,0,0) 1 <0,0,1>" }, NativeHost.Drawn(NativeHost.DrawOverruled(circle.UnmanagedObject, m_db)));
        int flags;
        // Only the overrule's radius-2 circle is recorded. Flags of 4 mean the base added 0.
        Assert.Equal(new[] { "Circle (0,0,0) 2 <0,0,1>" }, NativeHost.Drawn(NativeHost.DrawViewportOverruled(circle.UnmanagedObject, m_db, 7, out flags)));
        Assert.Equal(4, flags);
      }
      // After disposal the bare drawable draws nothing, and the circle draws only itself.
      Assert.Empty(NativeHost.Drawn(NativeHost.DrawOverruled(drawable, m_db)));
      Assert.Equal(new[] { "Circle (0,0,0) 1 <0,0,1>" }, NativeHost.Drawn(NativeHost.DrawOverruled(circle.UnmanagedObject, m_db)));
    }

    [Fact]
    public void GeometryOverruleGivesTheIntersections()
    {
      Circle circle = NewCircle(1), other = NewCircle(3);
      Point3d[] points;
      using (var overrule = new CallersGeometryOverrule())
      {
        Add(overrule);
        // The base finds no points for these two circles, and the overrule adds (2,6,0).
        Assert.Equal(ErrorStatus.OK, NativeHost.IntersectWith(circle.UnmanagedObject, other.UnmanagedObject, (Intersect)0, out points));
        Assert.Equal("(2,6,0)", Assert.Single(points).ToString());
      }
      Assert.Equal(ErrorStatus.OK, NativeHost.IntersectWith(circle.UnmanagedObject, other.UnmanagedObject, (Intersect)0, out points));
      Assert.Empty(points);
    }

    [Fact]
    public void GripOverruleGivesTheGripAndStretchPoints()
    {
      Circle circle = NewCircle(1);
      Point3d[] points;
      using (var overrule = new CallersGripOverrule())
      {
        Add(overrule);
        Assert.Equal(ErrorStatus.OK, NativeHost.GetGripPoints(circle.UnmanagedObject, out points));
        // The centre is dropped, and the four quadrants are followed by (1,2,3).
        Assert.Equal(new[] { "(1,0,0)", "(0,1,0)", "(-1,0,0)", "(0,-1,0)", "(1,2,3)" }, Array.ConvertAll(points, p => p.ToString()));
        Assert.Equal(ErrorStatus.OK, NativeHost.GetStretchPoints(circle.UnmanagedObject, out points));
        Assert.Equal("(2,0,0)", Assert.Single(points).ToString());
      }
      Assert.Equal(ErrorStatus.OK, NativeHost.GetGripPoints(circle.UnmanagedObject, out points));
      // The base grip points start with the centre and number five.
      Assert.Equal("(0,0,0)", points[0].ToString());
      Assert.Equal(5, points.Length);
    }

    [Fact]
    public void GripOverruleChangesTheGripDataTheHostHandsIt()
    {
      Circle circle = NewCircle(1);
      int count;
      using (var overrule = new CallersGripOverrule())
      {
        Add(overrule);
        Assert.Equal(ErrorStatus.OK, NativeHost.GetGripData(circle.UnmanagedObject, 3, out count));
        Assert.Equal(4, count);
        Assert.Equal(ErrorStatus.OK, NativeHost.MoveGripPointsAt(circle.UnmanagedObject, new[] { new Point3d(1, 0, 0) }, new Vector3d(2, 0, 0)));
        // The quadrant grip at (1,0,0) moves by the overrule's fixed (1,0,0) rather than the
        // (2,0,0) passed, reaching (2,0,0): radius 2.
        Assert.Equal(2d, circle.Radius);
      }
      // The circle's own grips: its centre, which stays, and its quadrants, which give the radius.
      Assert.Equal(ErrorStatus.OK, NativeHost.GetGripData(circle.UnmanagedObject, 3, out count));
      // Without the overrule the grip data count is 8, against 4 while it was added.
      Assert.Equal(8, count);
      Assert.Equal(ErrorStatus.OK, NativeHost.MoveGripPointsAt(circle.UnmanagedObject, new[] { new Point3d(0, 0, 0), new Point3d(-2, 0, 0) }, new Vector3d(-2, 0, 0)));
      // The quadrant (-2,0,0) moved by (-2,0,0) ends at (-4,0,0), giving radius 4.
      Assert.Equal(4d, circle.Radius);
    }

    [Fact]
    public void OsnapOverruleAddsToTheEntitysOwnSnapPoints()
    {
      Circle circle = NewCircle(2);
      Point3d[] points;
      using (var overrule = new CallersOsnapOverrule())
      {
        Add(overrule);
        Assert.Equal(ErrorStatus.OK, NativeHost.GetObjectSnapPoints(circle.UnmanagedObject, ObjectSnapModes.ModeQuad, new Point3d(7, 8, 9), out points));
        // Radius 2 gives the four quadrant points, then the overrule appends the pick point.
        Assert.Equal(new[] { "(2,0,0)", "(0,2,0)", "(-2,0,0)", "(0,-2,0)", "(7,8,9)" }, Array.ConvertAll(points, p => p.ToString()));
      }
      Assert.Equal(ErrorStatus.OK, NativeHost.GetObjectSnapPoints(circle.UnmanagedObject, ObjectSnapModes.ModeCenter, new Point3d(7, 8, 9), out points));
      // After disposal, centre mode gives only the entity's own centre.
      Assert.Equal("(0,0,0)", Assert.Single(points).ToString());
    }

    [Fact]
    public void AnIdFilterAdmitsOnlyItsEntities()
    {
      Circle first = NewCircle(1), second = NewCircle(1);
      using (var overrule = new CallersTransformOverrule())
      {
        // Only the second circle's id is admitted, so the first is left to itself.
        overrule.SetIdFilter(new[] { new ObjectId(second.UnmanagedObject) });
        Add(overrule);
        NativeHost.TransformBy(first.UnmanagedObject, Twice);
        NativeHost.TransformBy(second.UnmanagedObject, Twice);
        // The first circle scales from 2 to 4 on its own, while the second is held at 2 by the
        // overrule.
        Assert.Equal(4d, first.Diameter);
        Assert.Equal(2d, second.Diameter);
        Assert.Equal(second.UnmanagedObject, Assert.Single(overrule.Seen).UnmanagedObject);
        Assert.False(Overrule.HasOverrule(first, Class("OdDbTransformOverrule")));

        // With no filter the overrule applies to every circle, so the first stays at 4.
        overrule.SetNoFilter();
        NativeHost.TransformBy(first.UnmanagedObject, Twice);
        Assert.Equal(4d, first.Diameter);
      }
    }

    [Fact]
    public void ACustomFilterAsksTheOverrule()
    {
      Circle small = NewCircle(1), large = NewCircle(5);
      using (var overrule = new CallersTransformOverrule())
      {
        // Only circles wider than 5 are overruled.
        overrule.Applicable = s => ((Circle)s).Diameter > 5;
        overrule.SetCustomFilter();
        Add(overrule);
        NativeHost.TransformBy(small.UnmanagedObject, Twice);
        NativeHost.TransformBy(large.UnmanagedObject, Twice);
        // The small circle, diameter 2, is not admitted and doubles to 4, while the large one is
        // held at 10.
        Assert.Equal(4d, small.Diameter);
        Assert.Equal(10d, large.Diameter);
      }
    }

    [Fact]
    public void AddingOrRemovingWithoutClassOrOverruleThrowsAndRemovingOneNotAddedFails()
    {
      using (var overrule = new CallersTransformOverrule())
      {
        Assert.Throws<ArgumentNullException>(() => Overrule.AddOverrule(null, overrule, true));
        Assert.Throws<ArgumentNullException>(() => Overrule.AddOverrule(Class("AcDbCircle"), null, true));
        Assert.Throws<ArgumentNullException>(() => Overrule.RemoveOverrule(Class("AcDbCircle"), null));
        Assert.Throws<ArgumentNullException>(() => Overrule.HasOverrule(null, Class("OdDbTransformOverrule")));
        // Removing an overrule that was never added fails with InvalidInput rather than passing
        // silently.
        var ex = Assert.Throws<TeighaException>(() => Overrule.RemoveOverrule(Class("AcDbCircle"), overrule));
        Assert.Equal(ErrorStatus.InvalidInput, ex.ErrorStatus);
      }
    }
  }
}
