// Stand-in for the native CAD SDK: the symbol tables and named objects dictionary of a new database,
// the natives of the table records, dictionaries and their iterators, object id and object arrays,
// and id mappings, each holding its own state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

internal struct OdDbBlockTableRecord { internal IntPtr m_state; }
internal struct OdDbLayerTable { internal IntPtr m_state; }
internal struct OdDbLayerTableRecord { internal IntPtr m_state; }
internal struct OdDbLinetypeTableRecord { internal IntPtr m_state; }
internal struct OdDbTextStyleTableRecord { internal IntPtr m_state; }
internal struct OdDbViewTableRecord { internal IntPtr m_state; }
internal struct OdDbViewportTableRecord { internal IntPtr m_state; }
internal struct OdDbUCSTableRecord { internal IntPtr m_state; }
internal struct OdDbDictionary { internal IntPtr m_state; }
internal struct OdDbDictionaryWithDefault { internal IntPtr m_state; }
internal struct OdDbDictionaryIterator { internal IntPtr m_state; }
internal struct OdDbXrefGraphNode { internal IntPtr m_state; }
internal struct OdDbIdMapping { internal IntPtr m_state; }
internal struct OdDbIdMappingIter { internal IntPtr m_state; }

/// <summary>OdDbObjectIdArray: the ids in a block of native memory.</summary>
internal unsafe struct OdDbObjectIdArray
{
  internal OdDbObjectId* data;
  internal int length;
  internal int capacity;
}

/// <summary>OdRxObjectPtrArray: native object pointers in a block of native memory.</summary>
internal unsafe struct OdRxObjectPtrArray
{
  internal IntPtr* data;
  internal int length;
  internal int capacity;
}

/// <summary>OdDbIdPair, laid out as the managed IdPair reads it.</summary>
internal struct OdDbIdPair
{
  internal OdDbObjectId key;
  internal OdDbObjectId value;
  internal bool isCloned;
  internal bool isOwnerXlated;
}

internal sealed class IdMappingState : NativeState
{
  internal readonly List<OdDbIdPair> Pairs = new List<OdDbIdPair>();
  internal IdMappingState() : base("OdDbIdMapping") { }
}

internal sealed class IdMappingIterState : NativeState
{
  internal IdMappingState Mapping;
  internal int Index;
  internal IdMappingIterState(IdMappingState mapping) : base("OdDbIdMappingIter") { Mapping = mapping; }
}

internal static unsafe partial class Module1
{
  private const string DictionaryEntryPrefix = "Entry:";

  [System.Runtime.CompilerServices.ModuleInitializer]
  internal static void RegisterTables()
  {
    AddParents(
      "AcDbLayerTable", "AcDbSymbolTable", "AcDbLinetypeTable", "AcDbSymbolTable",
      "AcDbTextStyleTable", "AcDbSymbolTable", "AcDbDimStyleTable", "AcDbSymbolTable",
      "AcDbRegAppTable", "AcDbSymbolTable", "AcDbViewTable", "AcDbSymbolTable",
      "AcDbViewportTable", "AcDbSymbolTable", "AcDbUcsTable", "AcDbSymbolTable",
      "AcDbLayerTableRecord", "AcDbSymbolTableRecord", "AcDbLinetypeTableRecord", "AcDbSymbolTableRecord",
      "AcDbTextStyleTableRecord", "AcDbSymbolTableRecord", "AcDbRegAppTableRecord", "AcDbSymbolTableRecord",
      "AcDbAbstractViewTableRecord", "AcDbSymbolTableRecord", "AcDbViewTableRecord", "AcDbAbstractViewTableRecord",
      "AcDbViewportTableRecord", "AcDbAbstractViewTableRecord", "AcDbUcsTableRecord", "AcDbSymbolTableRecord",
      "AcDbDictionary", "AcDbObject", "AcDbDictionaryWithDefault", "AcDbDictionary", "AcDbPlaceHolder", "AcDbObject",
      "OdDbIdMapping", "OdRxObject", "OdDbIdMappingIter", "OdRxObject", "OdDbDictionaryIterator", "OdRxObject");
  }

  /// <summary>The tables a new database holds besides its block table, with their standard records, and
  /// the named objects dictionary with the group and plot style name dictionaries.</summary>
  internal static void AppendDefaultTables(OdDbDatabase* db)
  {
    int linetypes = AppendObject(db, "AcDbLinetypeTable", -1);
    AppendObject(db, "AcDbLinetypeTableRecord", linetypes, "Name", "ByBlock");
    AppendObject(db, "AcDbLinetypeTableRecord", linetypes, "Name", "ByLayer");
    int continuous = AppendObject(db, "AcDbLinetypeTableRecord", linetypes, "Name", "Continuous");
    int layers = AppendObject(db, "AcDbLayerTable", -1);
    AppendObject(db, "AcDbLayerTableRecord", layers, "Name", "0", "LinetypeObjectId", IndexText(continuous), "LineWeight", "-3");
    AppendObject(db, "AcDbTextStyleTableRecord", AppendObject(db, "AcDbTextStyleTable", -1), "Name", "Standard");
    AppendObject(db, "AcDbDimStyleTableRecord", AppendObject(db, "AcDbDimStyleTable", -1), "Name", "Standard");
    AppendObject(db, "AcDbRegAppTableRecord", AppendObject(db, "AcDbRegAppTable", -1), "Name", "ACAD");
    AppendObject(db, "AcDbViewTable", -1);
    AppendObject(db, "AcDbViewportTableRecord", AppendObject(db, "AcDbViewportTable", -1), "Name", "*Active");
    AppendObject(db, "AcDbUcsTable", -1);
    // A new database in the real library holds more entries in its named objects dictionary, such
    // as ACAD_LAYOUT and ACAD_MLINESTYLE. This stub creates only ACAD_GROUP and
    // ACAD_PLOTSTYLENAME.
    int nod = AppendObject(db, "AcDbDictionary", -1);
    DbObjectState named = Obj((void*)Db(db).Objects[nod]);
    named.Props[DictionaryEntryPrefix + "ACAD_GROUP"] = IndexText(AppendObject(db, "AcDbDictionary", nod));
    int plotStyles = AppendObject(db, "AcDbDictionaryWithDefault", nod);
    named.Props[DictionaryEntryPrefix + "ACAD_PLOTSTYLENAME"] = IndexText(plotStyles);
    int normal = AppendObject(db, "AcDbPlaceHolder", plotStyles);
    DbObjectState plotStyleNames = Obj((void*)Db(db).Objects[plotStyles]);
    plotStyleNames.Props[DictionaryEntryPrefix + "Normal"] = IndexText(normal);
    plotStyleNames.Props["Default"] = IndexText(normal);
  }

  private static string IndexText(int index)
  {
    return index.ToString(CultureInfo.InvariantCulture);
  }

  /// <summary>The id an object keeps under name: an index into its database, or the raw address
  /// of an object outside any database.</summary>
  internal static IntPtr IdProp(DbObjectState obj, string name)
  {
    string value;
    if (!obj.Props.TryGetValue(name, out value))
      return IntPtr.Zero;
    if (value.StartsWith("0x", StringComparison.Ordinal))
      return (IntPtr)long.Parse(value.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
    return obj.Database.Objects[int.Parse(value, CultureInfo.InvariantCulture)];
  }

  internal static void SetIdProp(DbObjectState obj, string name, IntPtr id)
  {
    int index = obj.Database == null ? -1 : obj.Database.Objects.IndexOf(id);
    if (id == IntPtr.Zero)
      obj.Props.Remove(name);
    else
      obj.Props[name] = index >= 0 ? IndexText(index) : "0x" + id.ToInt64().ToString("x", CultureInfo.InvariantCulture);
  }

  internal static int ObjectIndex(DbObjectState obj, void* p)
  {
    return obj.Database.Objects.IndexOf((IntPtr)p);
  }

  /// <summary>Marks each layer of the table used when an entity of the database is on it ("0" when it names none).</summary>
  internal static void LayerTableGenerateUsageData(OdDbLayerTable* table)
  {
    DbObjectState state = Obj(table);
    var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    foreach (IntPtr p in state.Database.Objects)
    {
      DbObjectState obj = Obj((void*)p);
      string layer;
      if (IsKindOf(obj.ClassName, "AcDbEntity") && !obj.Erased)
        used.Add(obj.Props.TryGetValue("Layer", out layer) ? layer : "0");
    }
    int index = ObjectIndex(state, table);
    foreach (IntPtr p in state.Database.Objects)
    {
      DbObjectState record = Obj((void*)p);
      if (record.Owner == index)
        record.Props["IsUsed"] = used.Contains(record.Props["Name"]).ToString();
    }
  }

  /// <summary>A new colour holding the layer's colour.</summary>
  internal static OdCmColor* LayerGetColor(OdDbLayerTableRecord* layer)
  {
    string value;
    return CmColorNew(Obj(layer).Props.TryGetValue("Color", out value) ? uint.Parse(value, CultureInfo.InvariantCulture) : DefaultLayerColor);
  }

  internal static int LayerGetLineWeight(OdDbLayerTableRecord* layer)
  {
    return (int)Obj(layer).Number("LineWeight");
  }

  internal static IntPtr LayerGetId(OdDbLayerTableRecord* layer, string name)
  {
    return IdProp(Obj(layer), name);
  }

  // Per-viewport layer overrides are kept on the layer as "Override:<what>:<viewport index>".
  private static string OverrideKey(DbObjectState layer, string what, IntPtr viewport)
  {
    return "Override:" + what + ":" + IndexText(layer.Database.Objects.IndexOf(viewport));
  }

  internal static void LayerSetOverride(OdDbLayerTableRecord* layer, string what, IntPtr viewport, string value)
  {
    DbObjectState state = Obj(layer);
    state.Props[OverrideKey(state, what, viewport)] = value;
    NotifyModified(state);
  }

  internal static void LayerSetIdOverride(OdDbLayerTableRecord* layer, string what, IntPtr viewport, IntPtr id)
  {
    DbObjectState state = Obj(layer);
    SetIdProp(state, OverrideKey(state, what, viewport), id);
    NotifyModified(state);
  }

  internal static void LayerRemoveOverride(OdDbLayerTableRecord* layer, string what, IntPtr viewport)
  {
    DbObjectState state = Obj(layer);
    state.Props.Remove(OverrideKey(state, what, viewport));
    NotifyModified(state);
  }

  internal static void LayerRemoveViewportOverrides(OdDbLayerTableRecord* layer, IntPtr viewport)
  {
    DbObjectState state = Obj(layer);
    string suffix = ":" + IndexText(state.Database.Objects.IndexOf(viewport));
    var keys = new List<string>(state.Props.Keys);
    foreach (string key in keys)
      if (key.StartsWith("Override:", StringComparison.Ordinal) && key.EndsWith(suffix, StringComparison.Ordinal))
        state.Props.Remove(key);
    NotifyModified(state);
  }

  /// <summary>The plot style name entry of the database's plot style name dictionary, or its default entry.</summary>
  internal static IntPtr PlotStyleNameId(OdDbLayerTableRecord* layer, string name)
  {
    DbObjectState state = Obj(layer);
    foreach (IntPtr p in state.Database.Objects)
    {
      DbObjectState dictionary = Obj((void*)p);
      if (dictionary.ClassName != "AcDbDictionaryWithDefault")
        continue;
      IntPtr id = DictionaryGetAt((OdDbDictionary*)p, name);
      return id != IntPtr.Zero ? id : IdProp(dictionary, "Default");
    }
    return IntPtr.Zero;
  }

  internal static int DictionaryCount(OdDbDictionary* dictionary)
  {
    int count = 0;
    foreach (KeyValuePair<string, IntPtr> entry in DictionaryEntries(dictionary))
      if (!Obj((void*)entry.Value).Erased)
        count++;
    return count;
  }

  /// <summary>The entries of a dictionary in key order.</summary>
  private static List<KeyValuePair<string, IntPtr>> DictionaryEntries(OdDbDictionary* dictionary)
  {
    DbObjectState state = Obj(dictionary);
    var entries = new List<KeyValuePair<string, IntPtr>>();
    foreach (string key in state.Props.Keys)
      if (key.StartsWith(DictionaryEntryPrefix, StringComparison.Ordinal))
        entries.Add(new KeyValuePair<string, IntPtr>(key.Substring(DictionaryEntryPrefix.Length), IdProp(state, key)));
    return entries;
  }

  internal static IntPtr DictionaryGetAt(OdDbDictionary* dictionary, string key)
  {
    return IdProp(Obj(dictionary), DictionaryEntryPrefix + key);
  }

  /// <summary>Puts the object under key, adding it to the dictionary's database when it is in none; an
  /// object the key named before is erased. Returns the object's id.</summary>
  internal static IntPtr DictionarySetAt(OdDbDictionary* dictionary, string key, OdDbObject* value)
  {
    DbObjectState state = Obj(dictionary);
    DbObjectState obj = Obj(value);
    IntPtr previous = DictionaryGetAt(dictionary, key);
    if (previous != IntPtr.Zero && previous != (IntPtr)value)
      ObjectErase((OdDbObject*)previous, true);
    if (obj.Database == null)
    {
      obj.Database = state.Database;
      state.Database.Objects.Add((IntPtr)value);
      NotifyAppended(value);
    }
    obj.Owner = ObjectIndex(state, dictionary);
    SetIdProp(state, DictionaryEntryPrefix + key, (IntPtr)value);
    return (IntPtr)value;
  }

  /// <summary>Takes the entry out of the dictionary; returns the id it held, or zero when there was none.</summary>
  internal static IntPtr DictionaryRemove(OdDbDictionary* dictionary, string key)
  {
    IntPtr id = DictionaryGetAt(dictionary, key);
    if (id != IntPtr.Zero)
    {
      Obj(dictionary).Props.Remove(DictionaryEntryPrefix + key);
      Obj((void*)id).Owner = -1;
    }
    return id;
  }

  /// <summary>A new iterator over the ids of a dictionary's entries in key order.</summary>
  internal static OdDbDictionaryIterator* DictionaryNewIterator(OdDbDictionary* dictionary)
  {
    var iterator = new IteratorState("OdDbDictionaryIterator");
    foreach (KeyValuePair<string, IntPtr> entry in DictionaryEntries(dictionary))
      iterator.Items.Add(entry.Value);
    return (OdDbDictionaryIterator*)NewNative(iterator);
  }

  /// <summary>The key under which the dictionary that owns the current object holds it.</summary>
  internal static string DictionaryIteratorKey(OdDbDictionaryIterator* iterator)
  {
    IntPtr id = IteratorObjectId(iterator);
    DbObjectState obj = Obj((void*)id);
    var dictionary = (OdDbDictionary*)obj.Database.Objects[obj.Owner];
    foreach (KeyValuePair<string, IntPtr> entry in DictionaryEntries(dictionary))
      if (entry.Value == id)
        return entry.Key;
    return null;
  }

  internal static OdDbIdMappingIter* IdMappingNewIterator(OdDbIdMapping* mapping)
  {
    return (OdDbIdMappingIter*)NewNative(new IdMappingIterState(State<IdMappingState>(mapping)));
  }

  internal static bool IdMappingIterNext(OdDbIdMappingIter* iterator, ref bool beforeFirst)
  {
    IdMappingIterState state = State<IdMappingIterState>(iterator);
    state.Index = beforeFirst ? 0 : state.Index + 1;
    beforeFirst = false;
    return state.Index < state.Mapping.Pairs.Count;
  }

  internal static void IdMappingIterPair(OdDbIdMappingIter* iterator, OdDbIdPair* pair)
  {
    IdMappingIterState state = State<IdMappingIterState>(iterator);
    *pair = state.Mapping.Pairs[state.Index];
  }

  internal static bool TextStyleFlag(OdDbTextStyleTableRecord* record, string name)
  {
    string value;
    return Obj(record).Props.TryGetValue(name, out value) && bool.Parse(value);
  }

  internal static void SetTextStyleFlag(OdDbTextStyleTableRecord* record, string name, bool value)
  {
    Obj(record).Props[name] = value.ToString();
    NotifyModified(Obj(record));
  }

  /// <summary>A dimension variable of the record as text, or null when the record holds none.</summary>
  internal static string DimVar(OdDbDimStyleTableRecord* record, string name)
  {
    string value;
    return Obj(record).Props.TryGetValue(name, out value) ? value : null;
  }

  internal static IntPtr DimVarId(OdDbDimStyleTableRecord* record, string name)
  {
    return IdProp(Obj(record), name);
  }

  internal static void SetDimVarId(OdDbDimStyleTableRecord* record, string name, IntPtr id)
  {
    SetIdProp(Obj(record), name, id);
    NotifyModified(Obj(record));
  }

  internal static void SetDimVar(OdDbDimStyleTableRecord* record, string name, string value)
  {
    Obj(record).Props[name] = value;
    NotifyModified(Obj(record));
  }
}

/// <summary>Stand-in for the native layer table's accessors.</summary>
internal static unsafe class m_DbLayerTable
{
  internal static void m_DbLayerTable_generateUsageData(OdDbLayerTable* table)
  {
    Module1.LayerTableGenerateUsageData(table);
  }
}

/// <summary>Stand-in for the native text style record's font flags.</summary>
internal static unsafe class m_DbTextStyleTableRecord
{
  internal static bool m_DbTextStyleTableRecord_isTtfFont(OdDbTextStyleTableRecord* record) { return Module1.TextStyleFlag(record, "IsTtfFont"); }
  internal static bool m_DbTextStyleTableRecord_isShxFile(OdDbTextStyleTableRecord* record) { return Module1.TextStyleFlag(record, "IsShxFile"); }
  internal static void m_DbTextStyleTableRecord_setIsTtfFont(OdDbTextStyleTableRecord* record, bool value) { Module1.SetTextStyleFlag(record, "IsTtfFont", value); }
  internal static void m_DbTextStyleTableRecord_setIsShxFile(OdDbTextStyleTableRecord* record, bool value) { Module1.SetTextStyleFlag(record, "IsShxFile", value); }
}

/// <summary>Stand-in for the native object id and object pointer arrays.</summary>
internal static unsafe partial class NativeMethods
{
  internal static OdDbObjectIdArray* ObjectIdArrayNew()
  {
    return (OdDbObjectIdArray*)NativeMemory.AllocZeroed((nuint)sizeof(OdDbObjectIdArray));
  }

  internal static void ObjectIdArrayDelete(OdDbObjectIdArray* array)
  {
    NativeMemory.Free(array->data);
    NativeMemory.Free(array);
  }

  internal static OdDbObjectId* ObjectIdArrayStart(OdDbObjectIdArray* array)
  {
    return array->data;
  }

  /// <summary>The end of the array: one past its last id.</summary>
  internal static OdDbObjectId* ObjectIdArrayBound(OdDbObjectIdArray* array)
  {
    return array->data + array->length;
  }

  /// <summary>Erases the ids from first up to (not including) last.</summary>
  internal static void ObjectIdArrayErase(OdDbObjectIdArray* array, OdDbObjectId* last, OdDbObjectId* first)
  {
    long tail = array->data + array->length - last;
    Buffer.MemoryCopy(last, first, tail * sizeof(OdDbObjectId), tail * sizeof(OdDbObjectId));
    array->length -= (int)(last - first);
  }

  /// <summary>Inserts value before the id at position; returns where it now is.</summary>
  internal static OdDbObjectId* ObjectIdArrayInsert(OdDbObjectIdArray* array, OdDbObjectId* position, OdDbObjectId value)
  {
    int index = (int)(position - array->data);
    array->data = OpenSlot(array->data, ref array->length, ref array->capacity, index);
    array->data[index] = value;
    return array->data + index;
  }

  internal static OdRxObjectPtrArray* RxObjectArrayNew()
  {
    return (OdRxObjectPtrArray*)NativeMemory.AllocZeroed((nuint)sizeof(OdRxObjectPtrArray));
  }

  internal static void RxObjectArrayDelete(OdRxObjectPtrArray* array)
  {
    NativeMemory.Free(array->data);
    NativeMemory.Free(array);
  }

  internal static void RxObjectArrayInsertAt(OdRxObjectPtrArray* array, int index, IntPtr value)
  {
    array->data = OpenSlot(array->data, ref array->length, ref array->capacity, index);
    array->data[index] = value;
  }

  /// <summary>Makes room for one more item at index, growing the block when full; returns the block.</summary>
  private static T* OpenSlot<T>(T* data, ref int length, ref int capacity, int index) where T : unmanaged
  {
    if (length == capacity)
    {
      capacity = Math.Max(4, capacity * 2);
      data = (T*)NativeMemory.Realloc(data, (nuint)(capacity * sizeof(T)));
    }
    long tail = length - index;
    Buffer.MemoryCopy(data + index, data + index + 1, tail * sizeof(T), tail * sizeof(T));
    length++;
    return data;
  }

  internal static void RxObjectArrayRemoveAt(OdRxObjectPtrArray* array, int index)
  {
    long tail = array->length - index - 1;
    Buffer.MemoryCopy(array->data + index + 1, array->data + index, tail * sizeof(IntPtr), tail * sizeof(IntPtr));
    array->length--;
  }

  internal static IntPtr GetTextStyleStandardId(OdDbDatabase* db)
  {
    foreach (IntPtr p in Module1.Db(db).Objects)
    {
      DbObjectState obj = Module1.Obj((void*)p);
      string name;
      if (obj.ClassName == "AcDbTextStyleTableRecord" && obj.Props.TryGetValue("Name", out name) && name == "Standard")
        return p;
    }
    return IntPtr.Zero;
  }
}

namespace StandIn
{
  public static unsafe partial class NativeHost
  {
    /// <summary>The id of the database's object of the given native class that a database holds once:
    /// a symbol table ("AcDbLayerTable", ...) or, for "AcDbDictionary", the named objects dictionary.</summary>
    public static IntPtr TableId(IntPtr database, string className)
    {
      foreach (IntPtr p in Module1.Db((OdDbDatabase*)database).Objects)
        if (Module1.Obj((void*)p).ClassName == className)
          return p;
      return IntPtr.Zero;
    }

    /// <summary>Appends a record of the given name to a symbol table; returns its id.</summary>
    public static IntPtr AppendRecord(IntPtr tableId, string name)
    {
      DbObjectState table = Module1.Obj((void*)tableId);
      var record = new DbObjectState(table.ClassName + "Record", table.Database) { Owner = table.Database.Objects.IndexOf(tableId) };
      record.Props["Name"] = name;
      var id = (IntPtr)Module1.NewNative(record);
      table.Database.Objects.Add(id);
      Module1.NotifyAppended((OdDbObject*)id);
      return id;
    }

    /// <summary>Erases or unerases the object with the given id.</summary>
    public static void SetErased(IntPtr id, bool erased)
    {
      Module1.ObjectErase((OdDbObject*)id, erased);
    }

    /// <summary>A new native hyperlink collection of an entity holding the given number of new hyperlinks (the
    /// stand-in's entities keep none of their own); callers wrap it with the entity it belongs to.</summary>
    public static IntPtr NewHyperlinkCollection(int hyperlinks)
    {
      var links = new HyperlinkCollectionState();
      for (int i = 0; i < hyperlinks; i++)
        links.Links.Add((IntPtr)Module1.NewNative(new NativeState("OdDbHyperlink")));
      return (IntPtr)Module1.NewNative(links);
    }

    /// <summary>A new id mapping holding the given pairs of source and clone ids.</summary>
    public static IntPtr NewIdMapping(IntPtr[] keys, IntPtr[] values)
    {
      var mapping = new IdMappingState();
      for (int i = 0; i < keys.Length; i++)
        mapping.Pairs.Add(new OdDbIdPair { key = new OdDbObjectId { m_id = keys[i] }, value = new OdDbObjectId { m_id = values[i] }, isCloned = true });
      return (IntPtr)Module1.NewNative(mapping);
    }
  }
}

internal static unsafe partial class Module1
{
  /// <summary>A layer's colour when none is set: colour index 7 (method byte 0xC3, by colour index).</summary>
  internal const uint DefaultLayerColor = 0xC3000007;

  /// <summary>The colour by block (method byte 0xC1).</summary>
  internal const uint ByBlockColor = 0xC1000000;

  /// <summary>A new colour of the given RGBM value, without names.</summary>
  internal static OdCmColor* CmColorNew(uint rgbm)
  {
    var color = (OdCmColor*)NativeMemory.AllocZeroed((nuint)sizeof(OdCmColor));
    color->m_color.m_RGBM = rgbm;
    return color;
  }

  internal static uint CmColorRGBM(OdCmColor* color)
  {
    return color->m_color.m_RGBM;
  }
}
