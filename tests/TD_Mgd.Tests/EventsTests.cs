/*
 * Checks that native-side actions driven through NativeHost (append, open for write, erase, copy,
 * read, dispose) raise the managed events of Database, DBObjectEventExtender and LayerStateManager
 * with the right sender, arguments and order. Each test runs inside a Services scope, records
 * every raised event as a string in a list and compares the whole list. Most tests then remove
 * their handlers and repeat actions to show that nothing more is recorded. Reflection-driven tests
 * add and remove a do-nothing handler on every public event and pin the event counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using StandIn;
using Teigha.DatabaseServices;
using Teigha.Runtime;
using Xunit;

namespace TD_Mgd.Tests
{
  /// <summary>
  /// Tests in the "runtime" xUnit collection run one after another, not in parallel, so the static
  /// DatabaseConstructed handler cannot see databases made by another test.
  /// </summary>
  [Collection("runtime")]
  public class EventsTests
  {
    /// <summary>
    /// Passes false to RXObject.Create; the tests that need Dispose to destroy the native database
    /// and raise its events pass true instead.
    /// </summary>
    static Database NewDatabase() => (Database)RXObject.Create(NativeHost.NewDatabase(), false);

    /// <summary>
    /// Every appended circle starts with radius 1, which is why the first "modified" record reads
    /// 1.
    /// </summary>
    static IntPtr AppendCircle(Database db) => NativeHost.AppendCircle(db.UnmanagedObject, 1);

    /// <summary>
    /// The first false means GetObject does not open erased objects, so opening an erased circle
    /// throws in ObjectErasedTellsEraseFromUneraseAndReadingDoesNotOpenForModify.
    /// </summary>
    static Circle Open(IntPtr id, OpenMode mode) => (Circle)new ObjectId(id).GetObject(mode, false, false);

    [Fact]
    public void DatabaseRaisesObjectEventsWithItselfAndTheObject()
    {
      using (new Services())
      {
        Database db = NewDatabase();
        var seen = new List<string>();
        ObjectEventHandler appended = (s, e) => seen.Add("appended " + ((Database)s).UnmanagedObject + " " + e.DBObject.GetType().Name);
        ObjectEventHandler opened = (s, e) => seen.Add("opened " + ((Database)s).UnmanagedObject + " " + e.DBObject.UnmanagedObject);
        ObjectEventHandler modified = (s, e) => seen.Add("modified " + ((Database)s).UnmanagedObject + " " + ((Circle)e.DBObject).Radius);
        ObjectErasedEventHandler erased = (s, e) => seen.Add("erased " + ((Database)s).UnmanagedObject + " " + e.DBObject.UnmanagedObject + " " + e.Erased);
        db.ObjectAppended += appended;
        db.ObjectOpenedForModify += opened;
        db.ObjectModified += modified;
        db.ObjectErased += erased;

        // Appending raises ObjectAppended and then ObjectModified at radius 1 but no
        // ObjectOpenedForModify; opening for write and setting radius 2 adds opened then modified
        // 2; erasing adds erased True, giving five records.
        IntPtr id = AppendCircle(db);
        Open(id, OpenMode.ForWrite).Radius = 2;
        NativeHost.SetErased(id, true);
        string d = db.UnmanagedObject + " ";
        // Each record carries the database's native pointer, which shows the sender is the
        // database itself rather than the object.
        Assert.Equal(new[] { "appended " + d + "Circle", "modified " + d + "1", "opened " + d + id, "modified " + d + "2", "erased " + d + id + " True" }, seen);

        // With every handler removed, the append, unerase and write below must leave the count at
        // 5.
        db.ObjectAppended -= appended;
        db.ObjectOpenedForModify -= opened;
        db.ObjectModified -= modified;
        db.ObjectErased -= erased;
        AppendCircle(db);
        NativeHost.SetErased(id, false);
        Open(id, OpenMode.ForWrite).Radius = 3;
        Assert.Equal(5, seen.Count);
      }
    }

    [Fact]
    public void ObjectErasedTellsEraseFromUneraseAndReadingDoesNotOpenForModify()
    {
      using (new Services())
      {
        Database db = NewDatabase();
        IntPtr id = AppendCircle(db);
        var seen = new List<string>();
        // The same ObjectErased event reports both directions, and e.Erased tells them apart.
        db.ObjectErased += (s, e) => seen.Add("erased " + e.Erased);
        db.ObjectOpenedForModify += (s, e) => seen.Add("opened");
        NativeHost.SetErased(id, true);
        // The circle is erased, so opening it throws and no opened event is recorded.
        Assert.Throws<Teigha.Runtime.Exception>(() => Open(id, OpenMode.ForRead));
        NativeHost.SetErased(id, false);
        // A read-only open of the unerased circle must not raise ObjectOpenedForModify, so only
        // the two erased records remain.
        Open(id, OpenMode.ForRead);
        Assert.Equal(new[] { "erased True", "erased False" }, seen);
      }
    }

    [Fact]
    public void SeveralHandlersRunUntilEachIsRemovedAndTwoDatabasesKeepTheirOwn()
    {
      using (new Services())
      {
        Database db = NewDatabase(), other = NewDatabase();
        IntPtr id = AppendCircle(db), otherId = AppendCircle(other);
        var seen = new List<string>();
        ObjectErasedEventHandler first = (s, e) => seen.Add("first");
        ObjectErasedEventHandler second = (s, e) => seen.Add("second");
        db.ObjectErased += first;
        db.ObjectErased += second;
        other.ObjectErased += (s, e) => seen.Add("other " + ((Database)s).UnmanagedObject);
        // Both handlers run in subscription order, giving "first" then "second".
        NativeHost.SetErased(id, true);
        // Removing first leaves second subscribed, so the unerase adds only "second".
        db.ObjectErased -= first;
        NativeHost.SetErased(id, false);
        // Erasing in the other database reaches only that database's handler, whose sender is the
        // other database.
        NativeHost.SetErased(otherId, true);
        Assert.Equal(new[] { "first", "second", "second", "other " + other.UnmanagedObject }, seen);
      }
    }

    [Fact]
    public void DatabaseConstructedRaisesForEachNewDatabaseUntilRemoved()
    {
      using (new Services())
      {
        var seen = new List<IntPtr>();
        EventHandler constructed = (s, e) => seen.Add(((Database)s).UnmanagedObject);
        // DatabaseConstructed is static, so the handler is removed in finally; otherwise a
        // throwing NewDatabase would leave it subscribed for later tests.
        Database.DatabaseConstructed += constructed;
        IntPtr db;
        try
        {
          db = NativeHost.NewDatabase();
        }
        finally
        {
          Database.DatabaseConstructed -= constructed;
        }
        // This database is made after removal and must not be recorded.
        NativeHost.NewDatabase();
        Assert.Equal(new[] { db }, seen);
      }
    }

    [Fact]
    public void ReadingADrawingAndDisposingTheDatabaseRaiseTheirEvents()
    {
      // The drawing goes to its own temporary directory, which is deleted after the Services scope
      // ends.
      string file = Path.Combine(Directory.CreateTempSubdirectory("td_mgd").FullName, "a.dwg");
      using (new Services())
      {
        // The file is written as vAC18 so that OriginalFileVersion can be checked after reading it
        // back.
        NewDatabase().SaveAs(file, DwgVersion.vAC18);
        // Created with true so that Dispose below destroys the native database and raises
        // DatabaseToBeDestroyed.
        var db = (Database)RXObject.Create(NativeHost.NewDatabase(), true);
        // The pointer is captured before Dispose, so the handler can confirm that the sender is
        // still the same native database while it is being destroyed.
        IntPtr native = db.UnmanagedObject;
        var seen = new List<string>();
        db.InitialDwgFileOpenComplete += (s, e) => seen.Add("opened " + ((Database)s).OriginalFileVersion);
        db.DatabaseToBeDestroyed += (s, e) => seen.Add("destroyed " + (((Database)s).UnmanagedObject == native));
        db.ReadDwgFile(file, FileShare.Read, false, null);
        db.Dispose();
        Assert.Equal(new[] { "opened vAC18", "destroyed True" }, seen);
      }
      Directory.Delete(Path.GetDirectoryName(file), true);
    }

    [Fact]
    public void EveryDatabaseEventSubscribesAndUnsubscribes()
    {
      using (new Services())
      {
        Database db = NewDatabase();
        foreach (EventInfo info in typeof(Database).GetEvents())
        {
          Delegate handler = IgnoringHandler(info);
          // Static events have no target instance, so null is passed for them and the database for
          // the rest.
          info.AddEventHandler(info.AddMethod.IsStatic ? null : db, handler);
          info.RemoveEventHandler(info.AddMethod.IsStatic ? null : db, handler);
        }
        // Pins the number of public Database events, so adding or removing an event means updating
        // this count.
        Assert.Equal(52, typeof(Database).GetEvents().Length);
      }
    }

    /// <summary>
    /// Closed over the generic argument in IgnoringHandler, it matches any (sender, args) delegate.
    /// </summary>
    void Ignore<T>(object sender, T e) { }

    /// <summary>A handler of the event's type that does nothing.</summary>
    Delegate IgnoringHandler(EventInfo info)
    {
      // Index 1 of Invoke's parameters is the event-args type; this assumes a two-parameter
      // (sender, args) delegate.
      Type args = info.EventHandlerType.GetMethod("Invoke").GetParameters()[1].ParameterType;
      // Ignore is a private instance method, so it is found with NonPublic | Instance and bound to
      // this instance.
      return Delegate.CreateDelegate(info.EventHandlerType, this, GetType().GetMethod(nameof(Ignore), BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(args));
    }

    [Fact]
    public void ExtenderRaisesTheEventsOfTheObjectsItIsAttachedTo()
    {
      using (new Services())
      {
        var db = (Database)RXObject.Create(NativeHost.NewDatabase(), true);
        IntPtr id = AppendCircle(db), otherId = AppendCircle(db);
        var extender = new DBObjectEventExtender();
        // The extender is attached only to the first circle, so erasing otherId below records
        // nothing.
        NativeHost.AddObjectReactor(id, extender);
        var seen = new List<string>();
        EventHandler opened = (s, e) => seen.Add("opened " + ((DBObject)s).UnmanagedObject);
        EventHandler modified = (s, e) => seen.Add("modified " + ((Circle)s).Radius);
        // A "?" would appear only if the sender differed from e.DBObject; the expected strings
        // have none, which checks that the sender is the erased object.
        ObjectErasedEventHandler erased = (s, e) => seen.Add("erased " + (s == e.DBObject ? "" : "?") + e.DBObject.UnmanagedObject + " " + e.Erased);
        extender.OpenedForModify += opened;
        extender.Modified += modified;
        extender.Erased += erased;

        Open(id, OpenMode.ForWrite).Radius = 4;
        NativeHost.SetErased(id, true);
        NativeHost.SetErased(id, false);
        NativeHost.SetErased(otherId, true);
        Assert.Equal(new[] { "opened " + id, "modified 4", "erased " + id + " True", "erased " + id + " False" }, seen);

        extender.OpenedForModify -= opened;
        extender.Modified -= modified;
        extender.Erased -= erased;
        // With the three handlers removed, this write and erase must leave the count at 4.
        Open(id, OpenMode.ForWrite).Radius = 5;
        NativeHost.SetErased(id, true);
        Assert.Equal(4, seen.Count);

        // For Copied, the sender is the source object and e.DBObject is the new copy.
        extender.Copied += (s, e) => seen.Add("copied " + ((DBObject)s).UnmanagedObject + " " + e.DBObject.UnmanagedObject);
        IntPtr copy = NativeHost.CopyObject(id);
        Assert.Equal("copied " + id + " " + copy, seen[4]);
        // The copied record is removed so that index 4 is again where the Goodbye record lands.
        seen.RemoveAt(4);
        extender.Goodbye += (s, e) => seen.Add("goodbye " + ((DBObject)s).UnmanagedObject);
        db.Dispose();
        // Disposing the database raises Goodbye exactly once, for the one object the extender is
        // attached to.
        Assert.Equal("goodbye " + id, Assert.Single(seen.GetRange(4, seen.Count - 4)));
      }
    }

    [Fact]
    public void ExtenderKeepsRaisingForItsOtherHandlersAndStopsWhenDisposed()
    {
      using (new Services())
      {
        IntPtr id = AppendCircle(NewDatabase());
        var extender = new DBObjectEventExtender();
        NativeHost.AddObjectReactor(id, extender);
        int first = 0, second = 0;
        EventHandler one = (s, e) => first++;
        extender.Modified += one;
        extender.Modified += (s, e) => second++;
        // Radius 2 reaches both handlers; radius 3 reaches only the second after one is removed;
        // radius 4 follows Dispose and reaches neither, so first is 1 and second is 2.
        Open(id, OpenMode.ForRead).Radius = 2;
        extender.Modified -= one;
        Open(id, OpenMode.ForRead).Radius = 3;
        extender.Dispose();
        Open(id, OpenMode.ForRead).Radius = 4;
        Assert.Equal(1, first);
        Assert.Equal(2, second);
      }
    }

    [Fact]
    public void LayerStateManagerSavesAndQueriesLayerStatesOfItsDatabase()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        IntPtr manager = NativeHost.NewLayerStateManager(db), other = NativeHost.NewLayerStateManager(NativeHost.NewDatabase());
        // Before any state is saved, asking without creation returns no dictionary.
        Assert.Equal(IntPtr.Zero, NativeHost.LayerStatesDictionaryId(manager, false));
        NativeHost.SaveLayerState(manager, "Plan", 3, IntPtr.Zero);
        // Detail is saved with an object id and Plan with IntPtr.Zero, which is what the two
        // viewport-data answers below tell apart.
        NativeHost.SaveLayerState(manager, "Detail", 1, NativeHost.AppendCircle(db, 1));
        // Overwrites Plan's mask from 3 to 5, which GetLayerStateMask then returns.
        NativeHost.SetLayerStateMask(manager, "Plan", 5);
        NativeHost.SetLayerStateDescription(manager, "Plan", "ground floor");

        Assert.True(NativeHost.HasLayerState(manager, "Plan"));
        // A manager of another database does not see states saved through the first manager.
        Assert.False(NativeHost.HasLayerState(other, "Plan"));
        Assert.Equal(5, NativeHost.GetLayerStateMask(manager, "Plan"));
        Assert.Equal(1, NativeHost.GetLayerStateMask(manager, "Detail"));
        Assert.False(NativeHost.LayerStateHasViewportData(manager, "Plan"));
        Assert.True(NativeHost.LayerStateHasViewportData(manager, "Detail"));
        IntPtr dictionary = NativeHost.LayerStatesDictionaryId(manager, false);
        Assert.NotEqual(IntPtr.Zero, dictionary);
        // Asking with creation when the dictionary already exists returns that same dictionary.
        Assert.Equal(dictionary, NativeHost.LayerStatesDictionaryId(manager, true));
        Assert.Equal(IntPtr.Zero, NativeHost.LayerStatesDictionaryId(other, false));
        // For the manager without states, asking with creation makes a dictionary where asking
        // without it returned none.
        Assert.NotEqual(IntPtr.Zero, NativeHost.LayerStatesDictionaryId(other, true));
      }
    }

    [Fact]
    public void LayerStateManagerEventsSubscribeAndUnsubscribe()
    {
      using (new Services())
      {
        var manager = (LayerStateManager)RXObject.Create(NativeHost.NewLayerStateManager(NativeHost.NewDatabase()), false);
        foreach (EventInfo info in typeof(LayerStateManager).GetEvents())
        {
          Delegate handler = IgnoringHandler(info);
          // Adding the same handler twice and removing it twice must not throw on any event.
          info.AddEventHandler(manager, handler);
          info.AddEventHandler(manager, handler);
          info.RemoveEventHandler(manager, handler);
          info.RemoveEventHandler(manager, handler);
        }
        // Pins the number of public LayerStateManager events.
        Assert.Equal(11, typeof(LayerStateManager).GetEvents().Length);
      }
    }
  }
}
