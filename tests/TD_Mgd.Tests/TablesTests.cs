/*
 * Exercises the managed wrappers for symbol tables, block records, dictionaries, id collections,
 * hyperlinks and id mappings against databases built through NativeHost. Each test opens a
 * Services scope, creates a fresh database and seeds it through NativeHost with records, circles
 * or erased flags. It then opens the results by ObjectId through the Open and Table helpers and
 * checks enumeration, mutation and the saved drawing text. Drawing serialises the whole database
 * to memory, so tests can search or count substrings in what was written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using StandIn;
using Teigha.DatabaseServices;
using Teigha.Runtime;
using Xunit;
using TeighaException = Teigha.Runtime.Exception;

namespace TD_Mgd.Tests
{
  /// <summary>
  /// Placed in the xUnit "runtime" collection, so its tests do not run in parallel with other tests
  /// in that collection.
  /// </summary>
  [Collection("runtime")]
  public class TablesTests
  {
    /// <summary>
    /// Opens for read with openErased false, so an erased id throws WasErased instead of returning
    /// the object, and the cast throws if the object is of another type.
    /// </summary>
    static T Open<T>(IntPtr id) where T : DBObject => (T)new ObjectId(id).GetObject(OpenMode.ForRead, false, false);

    static T Open<T>(ObjectId id) where T : DBObject => (T)id.GetObject(OpenMode.ForRead, false, false);

    /// <summary>
    /// Finds a table or dictionary by its class name in the given database and opens it; the named
    /// objects dictionary is reached with "AcDbDictionary".
    /// </summary>
    static T Table<T>(IntPtr db, string className) where T : DBObject => Open<T>(NativeHost.TableId(db, className));

    /// <summary>
    /// Turns any non-generic enumeration into a list by unboxing each item, so an item that is not
    /// an ObjectId throws InvalidCastException.
    /// </summary>
    static List<ObjectId> Ids(IEnumerable items)
    {
      var ids = new List<ObjectId>();
      foreach (object id in items)
        ids.Add((ObjectId)id);
      return ids;
    }

    // The stand-in's drawing file: what the database holds, object by object.
    static string Drawing(IntPtr db)
    {
      // SaveAs writes into the MemoryStream through StreamBuf, and the bytes are read back as
      // UTF-8 text; the assertions below search that text for tab-separated property listings.
      var stream = new MemoryStream();
      ((Database)RXObject.Create(db, false)).SaveAs(new StreamBuf(stream), DwgVersion.vAC21, false);
      return Encoding.UTF8.GetString(stream.ToArray());
    }

    [Fact]
    public void WalkingEachSymbolTableOpensItsRecords()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        NativeHost.AppendRecord(NativeHost.TableId(db, "AcDbViewTable"), "Front");
        NativeHost.AppendRecord(NativeHost.TableId(db, "AcDbUcsTable"), "Tilted");
        // Expected record counts after the two appends above; the view and UCS tables each show
        // exactly the one record added, so a new database starts them empty.
        var tables = new (string, Type, Type, int)[]
        {
          ("AcDbBlockTable", typeof(BlockTable), typeof(BlockTableRecord), 2),
          ("AcDbLayerTable", typeof(LayerTable), typeof(LayerTableRecord), 1),
          ("AcDbLinetypeTable", typeof(LinetypeTable), typeof(LinetypeTableRecord), 3),
          ("AcDbTextStyleTable", typeof(TextStyleTable), typeof(TextStyleTableRecord), 1),
          ("AcDbDimStyleTable", typeof(DimStyleTable), typeof(DimStyleTableRecord), 1),
          ("AcDbRegAppTable", typeof(RegAppTable), typeof(RegAppTableRecord), 1),
          ("AcDbViewTable", typeof(ViewTable), typeof(ViewTableRecord), 1),
          ("AcDbViewportTable", typeof(ViewportTable), typeof(ViewportTableRecord), 1),
          ("AcDbUcsTable", typeof(UcsTable), typeof(UcsTableRecord), 1),
        };
        foreach (var (className, tableType, recordType, count) in tables)
        {
          SymbolTable table = Table<SymbolTable>(db, className);
          Assert.IsType(tableType, table);
          // Ids walks the table's own enumerator, so this also checks that every table enumerates
          // ObjectIds that open as the matching record type.
          List<ObjectId> ids = Ids(table);
          Assert.Equal(count, ids.Count);
          foreach (ObjectId id in ids)
            Assert.IsType(recordType, Open<DBObject>(id));
        }
      }
    }

    [Fact]
    public void ABlockEnumeratesItsEntities()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        var circle = new ObjectId(NativeHost.AppendCircle(db, 2));
        // The circle lands in blocks[0], which is therefore model space; blocks[1], the second
        // block record, holds no entities.
        List<ObjectId> blocks = Ids(Table<BlockTable>(db, "AcDbBlockTable"));
        var modelSpace = Open<BlockTableRecord>(blocks[0]);
        Assert.Equal(new[] { circle }, Ids(modelSpace));
        Assert.Empty(Ids(Open<BlockTableRecord>(blocks[1])));
        // Model space holds one entity, so the second MoveNext is false; Reset must rewind so the
        // next MoveNext yields the circle again.
        BlockTableRecordEnumerator entities = modelSpace.GetEnumerator();
        Assert.True(entities.MoveNext());
        Assert.False(entities.MoveNext());
        entities.Reset();
        Assert.True(entities.MoveNext());
        Assert.Equal(2, Open<Circle>(entities.Current).Radius);
      }
    }

    [Fact]
    public void BlockInsertionPointsHandlersAreRaisedUntilRemoved()
    {
      using (new Services())
      {
        int raised = 0;
        BlockInsertionPointsEventHandler handler = (sender, e) => raised++;
        BlockTableRecord.BlockInsertionPoints += handler;
        // raise_BlockInsertionPoints fires the static event directly, and null sender and args are
        // enough because the handler ignores them; only this first raise reaches the handler, so
        // raised ends at 1.
        BlockTableRecord.raise_BlockInsertionPoints(null, null);
        BlockTableRecord.BlockInsertionPoints -= handler;
        BlockTableRecord.raise_BlockInsertionPoints(null, null);
        Assert.Equal(1, raised);
      }
    }

    [Fact]
    public void EnumeratorsSkipErasedRecordsAndEntities()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        IntPtr layers = NativeHost.TableId(db, "AcDbLayerTable");
        IntPtr hidden = NativeHost.AppendRecord(layers, "Hidden");
        // A new layer table holds one layer, so the appended Hidden layer makes two.
        Assert.Equal(2, Ids(Open<LayerTable>(layers)).Count);
        NativeHost.SetErased(hidden, true);
        Assert.DoesNotContain(new ObjectId(hidden), Ids(Open<LayerTable>(layers)));
        IntPtr circle = NativeHost.AppendCircle(db, 1);
        // Erasing the only circle leaves model space enumerating nothing.
        NativeHost.SetErased(circle, true);
        Assert.Empty(Ids(Open<BlockTableRecord>(Ids(Table<BlockTable>(db, "AcDbBlockTable"))[0])));
      }
    }

    [Fact]
    public void LayerTableCopiesEnumerateTheSameLayersAndUsageIsGenerated()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        NativeHost.AppendRecord(NativeHost.TableId(db, "AcDbLayerTable"), "Unused");
        NativeHost.AppendCircle(db, 1);
        var layers = Table<LayerTable>(db, "AcDbLayerTable");
        // Both filtered views enumerate the same ids as the table itself when no layer is hidden
        // or reconciled.
        Assert.Equal(Ids(layers), Ids(layers.IncludingHidden));
        Assert.Equal(Ids(layers), Ids(layers.SkippingReconciled.IncludingHidden));
        // After usage data is generated, the drawing lists at least one layer as used and the
        // Unused layer as not used.
        layers.GenerateUsageData();
        string drawing = Drawing(db);
        Assert.Contains("IsUsed=True\tLineWeight=-3\tLinetypeObjectId", drawing);
        Assert.Contains("IsUsed=False\tName=Unused", drawing);
      }
    }

    /// <summary>
    /// Splitting yields one more piece than there are matches: "aXbXc" split on "X" gives three
    /// pieces, so two occurrences.
    /// </summary>
    static int Occurrences(string text, string part) => text.Split(part).Length - 1;

    [Fact]
    public void ViewportOverridesAreSetThenRemoved()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        var layer = Open<LayerTableRecord>(Ids(Table<LayerTable>(db, "AcDbLayerTable"))[0]);
        ObjectId viewport = Ids(Table<ViewportTable>(db, "AcDbViewportTable"))[0];
        var view = new ObjectId(NativeHost.AppendRecord(NativeHost.TableId(db, "AcDbViewTable"), "Front"));
        // Four overrides are set on this viewport and one on the view record, which gives five
        // "Override:" entries in the saved drawing; the colour override is written with the
        // default layer colour.
        var properties = new LayerViewportProperties(layer, viewport);
        properties.LineWeight = LineWeight.LineWeight030;
        properties.IsLinetypeOverridden = true;
        properties.IsColorOverridden = true;
        properties.PlotStyleName = "Missing";
        new LayerViewportProperties(layer, view).LineWeight = LineWeight.LineWeight050;
        string set = Drawing(db);
        Assert.Equal(5, Occurrences(set, "Override:"));
        Assert.Contains("=30", set);
        Assert.Contains("=50", set);
        Assert.Contains("=" + Module1.DefaultLayerColor, set);
        // Renaming the plot style of an existing override leaves the saved text identical, so the
        // whole drawing is compared.
        properties.PlotStyleName = "Normal";
        Assert.Equal(set, Drawing(db));
        // Clearing the lineweight flag removes only the =30 override.
        properties.IsLineWeightOverridden = false;
        Assert.DoesNotContain("=30", Drawing(db));
        // Only this viewport's overrides are removed; the view's =50 override stays, leaving a
        // single entry.
        properties.RemoveOverrides();
        string removed = Drawing(db);
        Assert.Equal(1, Occurrences(removed, "Override:"));
        Assert.Contains("=50", removed);
      }
    }

    [Fact]
    public void TextStyleFlagBitsKeepTheFontKinds()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        var style = Open<TextStyleTableRecord>(Ids(Table<TextStyleTable>(db, "AcDbTextStyleTable"))[0]);
        Assert.Equal(0, style.FlagBits);
        style.FlagBits = 0x6;
        Assert.Equal(0x6, style.FlagBits);
        // Reads back as 0x2: bit 0x1 is not kept, while 0x2 and 0x4 were kept above.
        style.FlagBits = 0x3;
        Assert.Equal(0x2, style.FlagBits);
      }
    }

    [Fact]
    public void TheNamedObjectsDictionaryIsWalkedByKey()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        var named = Table<DBDictionary>(db, "AcDbDictionary");
        IDictionary dictionary = named;
        Assert.Equal(2, named.Count);
        // A new named objects dictionary holds these two keys in this order, and Values follow the
        // same order whether read through GetAt or the indexer.
        Assert.Equal(new[] { "ACAD_GROUP", "ACAD_PLOTSTYLENAME" }, new List<string>(Strings(dictionary.Keys)));
        Assert.Equal(new[] { named.GetAt("ACAD_GROUP"), (ObjectId)named["ACAD_PLOTSTYLENAME"] }, Ids(dictionary.Values));
        Assert.IsType<DictionaryWithDefaultDictionary>(Open<DBObject>(named.GetAt("ACAD_PLOTSTYLENAME")));
        var entries = new DBDictionaryEntry[3];
        // Copying at index 1 leaves entries[0] untouched and fills slots 1 and 2 in key order.
        named.CopyTo(entries, 1);
        Assert.Equal("ACAD_GROUP", entries[1].Key);
        Assert.Equal(named.GetAt("ACAD_PLOTSTYLENAME"), entries[2].Value);
        var keys = new List<string>();
        foreach (DBDictionaryEntry entry in named)
          keys.Add(entry.Key);
        Assert.Equal(new[] { "ACAD_GROUP", "ACAD_PLOTSTYLENAME" }, keys);
        IDictionaryEnumerator enumerator = dictionary.GetEnumerator();
        Assert.True(enumerator.MoveNext());
        Assert.Equal("ACAD_GROUP", enumerator.Entry.Key);
        // Reset on the dictionary's own enumerator throws InvalidOperationException, unlike the
        // block record enumerator, which rewinds.
        Assert.Throws<InvalidOperationException>(() => named.GetEnumerator().Reset());
      }
    }

    /// <summary>
    /// Casts each item, so a key that is not a string throws InvalidCastException.
    /// </summary>
    static IEnumerable<string> Strings(ICollection items)
    {
      foreach (object item in items)
        yield return (string)item;
    }

    [Fact]
    public void DictionaryEntriesAreAddedReplacedAndRemoved()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        var named = Table<DBDictionary>(db, "AcDbDictionary");
        IDictionary dictionary = named;
        var style = new DimStyleTableRecord();
        ObjectId id = named.SetAt("MY_STYLE", style);
        // Once SetAt has added the record to the dictionary, the record reports AutoDelete as
        // false.
        Assert.False(style.AutoDelete);
        Assert.True(named.Contains("MY_STYLE"));
        Assert.True(dictionary.Contains("MY_STYLE"));
        Assert.Equal(id, named.GetAt("MY_STYLE"));
        Assert.IsType<DimStyleTableRecord>(Open<DBObject>(id));
        // Adding under an existing key replaces the entry: the count stays at three, the key maps
        // to a new id, and the old record is erased, so opening it throws WasErased.
        dictionary.Add("MY_STYLE", new DimStyleTableRecord());
        Assert.Equal(3, named.Count);
        Assert.NotEqual(id, named.GetAt("MY_STYLE"));
        var erased = Assert.Throws<TeighaException>(() => id.GetObject(OpenMode.ForRead, false, false));
        Assert.Equal(ErrorStatus.WasErased, erased.ErrorStatus);
        dictionary.Remove("MY_STYLE");
        Assert.False(named.Contains("MY_STYLE"));
        Assert.Equal(2, named.Count);
        // After removal, GetAt throws InvalidInput and a second Remove also throws; Clear through
        // IDictionary is not supported.
        Assert.Equal(ErrorStatus.InvalidInput, Assert.Throws<TeighaException>(() => named.GetAt("MY_STYLE")).ErrorStatus);
        Assert.Throws<TeighaException>(() => named.Remove("MY_STYLE"));
        Assert.Throws<NotSupportedException>(() => dictionary.Clear());
      }
    }

    [Fact]
    public void DictionariesSkipErasedEntriesUnlessIncludingErased()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        var named = Table<DBDictionary>(db, "AcDbDictionary");
        // Erasing the group dictionary hides its entry from Keys, Values and Count, while the
        // IncludingErased view still reports both keys.
        NativeHost.SetErased(Open<DBObject>(named.GetAt("ACAD_GROUP")).UnmanagedObject, true);
        Assert.Single(Ids(((IDictionary)named).Values));
        Assert.Equal(new[] { "ACAD_PLOTSTYLENAME" }, new List<string>(Strings(((IDictionary)named).Keys)));
        Assert.Equal(2, ((IDictionary)named.IncludingErased).Keys.Count);
        int count = named.Count;
        Assert.Equal(1, count);
      }
    }

    [Fact]
    public void ObjectIdCollectionsHoldIdsInOrder()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        List<ObjectId> linetypes = Ids(Table<LinetypeTable>(db, "AcDbLinetypeTable"));
        using (var ids = new ObjectIdCollection(new[] { linetypes[0], linetypes[1] }))
        {
          // Add returns the new item's index, so the third id lands at 2.
          Assert.Equal(2, ids.Add(linetypes[2]));
          ids.Insert(0, linetypes[2]);
          Assert.Equal(new[] { linetypes[2], linetypes[0], linetypes[1], linetypes[2] }, Ids(ids));
          Assert.Equal(0, ids.IndexOf(linetypes[2]));
          // Remove drops only the first match, at index 0; the list becomes [0, 1, 2], so the
          // remaining duplicate is at index 2.
          ids.Remove(linetypes[2]);
          Assert.Equal(2, ids.IndexOf(linetypes[2]));
          ids.RemoveAt(0);
          Assert.False(ids.Contains(linetypes[0]));
          // After RemoveAt(0) the list is [1, 2], and this assignment makes it [0, 2], which
          // CopyTo places after the untouched Null slot.
          ids[0] = linetypes[0];
          var copy = new ObjectId[3];
          ids.CopyTo(copy, 1);
          Assert.Equal(new[] { ObjectId.Null, linetypes[0], linetypes[2] }, copy);
          ids.Clear();
          Assert.Empty(Ids(ids));
        }
      }
    }

    [Fact]
    public void CollectionsRejectIndexesOutOfBounds()
    {
      using (new Services())
      {
        var ids = new ObjectIdCollection();
        // On empty collections, index 0 is out of range for get and RemoveAt, Insert past Count
        // fails, and negative indexes fail.
        Assert.Throws<ArgumentOutOfRangeException>(() => ids[0]);
        Assert.Throws<ArgumentOutOfRangeException>(() => ids.Insert(1, ObjectId.Null));
        Assert.Throws<ArgumentOutOfRangeException>(() => ids.RemoveAt(-1));
        var objects = new DBObjectCollection();
        Assert.Throws<ArgumentOutOfRangeException>(() => objects[0]);
        Assert.Throws<ArgumentOutOfRangeException>(() => objects.RemoveAt(0));
      }
    }

    [Fact]
    public void DBObjectCollectionsKeepTheirWrappers()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        var layers = Table<LayerTable>(db, "AcDbLayerTable");
        var style = new DimStyleTableRecord();
        using (var objects = new DBObjectCollection())
        {
          objects.Add(layers);
          objects.Insert(0, style);
          // The collection hands back the same wrapper instances that were added, so Same holds
          // and enumeration returns those objects.
          Assert.Same(style, objects[0]);
          Assert.Equal(1, objects.IndexOf(layers));
          var copy = new DBObject[4];
          objects.CopyTo(copy, 1);
          Assert.Equal(new DBObject[] { null, style, layers, null }, copy);
          var all = new List<object>();
          foreach (object item in objects)
            all.Add(item);
          Assert.Equal(new object[] { style, layers }, all);
          objects.Remove(style);
          Assert.False(objects.Contains(style));
          Assert.Same(layers, objects[0]);
          objects.Clear();
          Assert.Empty(objects);
        }
      }
    }

    [Fact]
    public void HyperLinkCollectionsHoldTheLinksInOrder()
    {
      using (new Services())
      {
        IntPtr entity = NativeHost.AppendCircle(NativeHost.NewDatabase(), 1);
        // Starts with links [first, second]; RemoveAt leaves [second], removing the absent first
        // does not throw, Add returns 1, and Insert gives [first, second, first].
        var links = new HyperLinkCollection(entity, NativeHost.NewHyperlinkCollection(2), false);
        HyperLink first = links[0], second = links[1];
        links.RemoveAt(0);
        links.Remove(first);
        Assert.Equal(1, links.Add(first));
        links.Insert(0, first);
        Assert.Equal(1, links.IndexOf(second));
        var copy = new HyperLink[4];
        links.CopyTo(copy, 1);
        Assert.Equal(new[] { null, first, second, first }, copy);
        // The link read back at the end hashes the same as the first link that was added.
        Assert.Equal(first.GetHashCode(), copy[3].GetHashCode());
      }
    }

    [Fact]
    public void AnIdMappingEnumeratesItsPairs()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        IntPtr a = NativeHost.TableId(db, "AcDbLayerTable"), b = NativeHost.TableId(db, "AcDbUcsTable");
        // Maps a to b and b to a, so the first pair's key is a, and the second pair's value is a
        // and reports IsCloned.
        var mapping = (IdMapping)RXObject.Create(NativeHost.NewIdMapping(new[] { a, b }, new[] { b, a }), true);
        var pairs = new List<IdPair>();
        foreach (IdPair pair in mapping)
          pairs.Add(pair);
        Assert.Equal(2, pairs.Count);
        Assert.Equal(new ObjectId(a), pairs[0].Key);
        Assert.Equal(new ObjectId(a), pairs[1].Value);
        Assert.True(pairs[1].IsCloned);
      }
    }

    [Fact]
    public void SymbolUtilitiesKnowTheAcadAppAndTheStandardTextStyle()
    {
      using (new Services())
      {
        IntPtr db = NativeHost.NewDatabase();
        // Only the ACAD application name is recognised; the standard text style id equals the
        // single record in a new text style table.
        Assert.True(SymbolUtilityServices.IsRegAppAcadName("ACAD"));
        Assert.False(SymbolUtilityServices.IsRegAppAcadName("TD_MGD"));
        ObjectId standard = SymbolUtilityServices.GetTextStyleStandardId((Database)RXObject.Create(db, false));
        Assert.Equal(Ids(Table<TextStyleTable>(db, "AcDbTextStyleTable")), new[] { standard });
        Assert.IsType<TextStyleTableRecord>(Open<DBObject>(standard));
      }
    }
  }
}
