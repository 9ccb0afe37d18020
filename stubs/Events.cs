// Stand-in for the native CAD SDK: the reactors of the drawing database and of its objects. The native
// reactor objects keep a GCHandle to their managed side and call the wrappers' dispatchers (Module1) when
// the stand-in database changes: an object appended, copied, opened for write, modified, erased or unerased; a database
// constructed, read from a file or destroyed.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Teigha.DatabaseServices
{
  /// <summary>The native event reactor (file, insert, wblock, xref events) of one database's managed events.</summary>
  internal struct CUnMgdDatabaseEventImpl
  {
    internal IntPtr m_vtbl;
    internal IntPtr m_pDb;
    internal long m_pEventWrapper;
  }

  /// <summary>The native object reactor of a DBObjectEventExtender: its handle at +8, the wanted notifications at +16.</summary>
  internal struct OdMgObjectReactor
  {
    internal IntPtr m_vtbl;
    internal IntPtr m_handle;
    internal ReactorType m_reactorTypeMask;

    [Flags]
    internal enum ReactorType : long
    {
      cancelled = 1 << 0,
      copied = 1 << 1,
      erased = 1 << 2,
      goodbye = 1 << 3,
      modified = 1 << 4,
      modifiedXData = 1 << 5,
      modifyUndone = 1 << 6,
      objectClosed = 1 << 7,
      openedForModify = 1 << 8,
      reappended = 1 << 9,
      subObjectModified = 1 << 10,
      unappended = 1 << 11,
    }
  }
}

internal static unsafe partial class Module1
{
  private static readonly ConditionalWeakTable<DbDatabaseState, List<IntPtr>> s_databaseReactors = new ConditionalWeakTable<DbDatabaseState, List<IntPtr>>();
  private static readonly ConditionalWeakTable<DbDatabaseState, List<IntPtr>> s_eventReactors = new ConditionalWeakTable<DbDatabaseState, List<IntPtr>>();
  private static readonly ConditionalWeakTable<DbObjectState, List<IntPtr>> s_objectReactors = new ConditionalWeakTable<DbObjectState, List<IntPtr>>();

  /// <summary>Adds to the database a database reactor and an event reactor that keep the handle of its managed events.</summary>
  internal static void DatabaseAddEventReactors(OdDbDatabase* db, IntPtr eventWrapper)
  {
    var reactor = (Teigha.DatabaseServices.CDatabaseReactorImpl*)@new((ulong)sizeof(Teigha.DatabaseServices.CDatabaseReactorImpl));
    reactor->m_pDb = (IntPtr)db;
    reactor->m_pEventWrapper = eventWrapper;
    s_databaseReactors.GetOrCreateValue(Db(db)).Add((IntPtr)reactor);
    var events = (Teigha.DatabaseServices.CUnMgdDatabaseEventImpl*)@new((ulong)sizeof(Teigha.DatabaseServices.CUnMgdDatabaseEventImpl));
    events->m_pDb = (IntPtr)db;
    events->m_pEventWrapper = eventWrapper;
    s_eventReactors.GetOrCreateValue(Db(db)).Add((IntPtr)events);
  }

  private static IntPtr[] DatabaseReactors(DbDatabaseState db)
  {
    return db == null ? new IntPtr[0] : s_databaseReactors.GetOrCreateValue(db).ToArray();
  }

  private static IntPtr[] EventReactors(DbDatabaseState db)
  {
    return s_eventReactors.GetOrCreateValue(db).ToArray();
  }

  /// <summary>The object reactors attached to the object that want the given notification.</summary>
  private static List<IntPtr> ObjectReactors(DbObjectState obj, Teigha.DatabaseServices.OdMgObjectReactor.ReactorType type)
  {
    var result = new List<IntPtr>();
    foreach (IntPtr p in s_objectReactors.GetOrCreateValue(obj))
      if ((((Teigha.DatabaseServices.OdMgObjectReactor*)p)->m_reactorTypeMask & type) != 0)
        result.Add(p);
    return result;
  }

  /// <summary>A new object reactor for the extender; it wants no notification until the extender subscribes.</summary>
  internal static Teigha.DatabaseServices.OdMgObjectReactor* NewObjectReactor(Teigha.DatabaseServices.DBObjectEventExtender extender)
  {
    var reactor = (Teigha.DatabaseServices.OdMgObjectReactor*)@new((ulong)sizeof(Teigha.DatabaseServices.OdMgObjectReactor));
    reactor->m_handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
    ObjectReactor_SetExtender(reactor, extender);
    return reactor;
  }

  internal static void AddObjectReactor(OdDbObject* obj, Teigha.DatabaseServices.OdMgObjectReactor* reactor)
  {
    s_objectReactors.GetOrCreateValue(Obj(obj)).Add((IntPtr)reactor);
  }

  /// <summary>Detaches the reactor from every object and frees it with its handle.</summary>
  internal static void DeleteObjectReactor(Teigha.DatabaseServices.OdMgObjectReactor* reactor)
  {
    foreach (KeyValuePair<DbObjectState, List<IntPtr>> entry in (IEnumerable<KeyValuePair<DbObjectState, List<IntPtr>>>)s_objectReactors)
      entry.Value.Remove((IntPtr)reactor);
    GCHandle.FromIntPtr(reactor->m_handle).Free();
    delete(reactor);
  }

  /// <summary>Notifies that a new database is constructed; the application's event reactor holds no database's handle.</summary>
  internal static void NotifyDatabaseConstructed(OdDbDatabase* db)
  {
    DatabaseConstructedReactor(null, db);
  }

  internal static void NotifyInitialDwgFileOpenComplete(OdDbDatabase* db)
  {
    foreach (IntPtr p in EventReactors(Db(db)))
      InitialDwgFileOpenComplete((Teigha.DatabaseServices.CUnMgdDatabaseEventImpl*)p, db);
  }

  /// <summary>Notifies that the database and its objects are going away, then frees its reactors and the handle they keep.</summary>
  internal static void NotifyDatabaseGoodbye(OdDbDatabase* db)
  {
    DbDatabaseState state = Db(db);
    foreach (IntPtr p in DatabaseReactors(state))
      GoodbyeReactor((Teigha.DatabaseServices.CDatabaseReactorImpl*)p, db);
    foreach (IntPtr obj in state.Objects)
      foreach (IntPtr p in ObjectReactors(Obj((void*)obj), Teigha.DatabaseServices.OdMgObjectReactor.ReactorType.goodbye))
        ObjectReactor_Goodbye((Teigha.DatabaseServices.OdMgObjectReactor*)p, (OdDbObject*)obj);
    foreach (IntPtr p in DatabaseReactors(state))
    {
      GCHandle.FromIntPtr((IntPtr)((Teigha.DatabaseServices.CDatabaseReactorImpl*)p)->m_pEventWrapper).Free();
      delete((void*)p);
    }
    Teigha.DatabaseServices.CMgdDatabaseEventImpl.Remove(db);
    foreach (IntPtr p in EventReactors(state))
      delete((void*)p);
    s_databaseReactors.Remove(state);
    s_eventReactors.Remove(state);
  }

  internal static void NotifyAppended(OdDbObject* obj)
  {
    foreach (IntPtr p in DatabaseReactors(Obj(obj).Database))
      DatabaseReactor_ObjectAppended((Teigha.DatabaseServices.CDatabaseReactorImpl*)p, (OdDbDatabase*)((Teigha.DatabaseServices.CDatabaseReactorImpl*)p)->m_pDb, obj);
  }

  internal static void NotifyOpenedForModify(OdDbObject* obj)
  {
    DbObjectState state = Obj(obj);
    foreach (IntPtr p in DatabaseReactors(state.Database))
      ObjectOpenedForModify((Teigha.DatabaseServices.CDatabaseReactorImpl*)p, (OdDbDatabase*)((Teigha.DatabaseServices.CDatabaseReactorImpl*)p)->m_pDb, obj);
    foreach (IntPtr p in ObjectReactors(state, Teigha.DatabaseServices.OdMgObjectReactor.ReactorType.openedForModify))
      ObjectReactor_OpenedForModify((Teigha.DatabaseServices.OdMgObjectReactor*)p, obj);
  }

  /// <summary>Notifies that a property of the object changed; objects outside a database have no reactors.</summary>
  internal static void NotifyModified(DbObjectState state)
  {
    if (state.Database == null)
      return;
    var obj = (OdDbObject*)state.Database.Objects.Find(p => Obj((void*)p) == state);
    foreach (IntPtr p in DatabaseReactors(state.Database))
      ObjectModified((Teigha.DatabaseServices.CDatabaseReactorImpl*)p, (OdDbDatabase*)((Teigha.DatabaseServices.CDatabaseReactorImpl*)p)->m_pDb, obj);
    foreach (IntPtr p in ObjectReactors(state, Teigha.DatabaseServices.OdMgObjectReactor.ReactorType.modified))
      ObjectReactor_Modified((Teigha.DatabaseServices.OdMgObjectReactor*)p, obj);
  }

  /// <summary>Copies the object within its database, as a deep clone does (a new object of its class, owner and
  /// properties, appended), and notifies the object's reactors that it was copied, with the copy.</summary>
  internal static OdDbObject* ObjectCopy(OdDbObject* obj)
  {
    DbObjectState state = Obj(obj);
    var copy = new DbObjectState(state.ClassName, state.Database) { Owner = state.Owner };
    foreach (KeyValuePair<string, string> prop in state.Props)
      copy.Props[prop.Key] = prop.Value;
    var result = (OdDbObject*)NewNative(copy);
    state.Database.Objects.Add((IntPtr)result);
    NotifyAppended(result);
    foreach (IntPtr p in ObjectReactors(state, Teigha.DatabaseServices.OdMgObjectReactor.ReactorType.copied))
      ObjectReactor_Copied((Teigha.DatabaseServices.OdMgObjectReactor*)p, obj, result);
    return result;
  }

  /// <summary>Erases the object (or unerases it when erasing is false) and notifies it.</summary>
  internal static void ObjectErase(OdDbObject* obj, bool erasing)
  {
    DbObjectState state = Obj(obj);
    state.Erased = erasing;
    foreach (IntPtr p in DatabaseReactors(state.Database))
      ObjectErased((Teigha.DatabaseServices.CDatabaseReactorImpl*)p, (OdDbDatabase*)((Teigha.DatabaseServices.CDatabaseReactorImpl*)p)->m_pDb, obj, erasing);
    foreach (IntPtr p in ObjectReactors(state, Teigha.DatabaseServices.OdMgObjectReactor.ReactorType.erased))
      ObjectReactor_Erased((Teigha.DatabaseServices.OdMgObjectReactor*)p, obj, erasing);
  }
}

/// <summary>A layer state manager: its database at +8.</summary>
internal struct OdDbLayerStateManager
{
  internal IntPtr m_state;
  internal IntPtr m_pDb;
}

/// <summary>The reactor of a layer state manager: one handle per event, its target the event's handlers.</summary>
internal struct OdDbLayerStateManagerReactor
{
  internal IntPtr m_vtbl;
  internal long Handle, Handle2, Handle3, Handle4, Handle5, Handle6, Handle7, Handle8, Handle9, Handle10, Handle11;
}

internal static class OdDbLayerState
{
  internal enum Mask
  {
  }
}

/// <summary>One saved layer state of a database.</summary>
internal sealed class LayerStateData
{
  internal int Mask;
  internal string Description = "";
  internal bool HasViewportData;
}

internal static unsafe partial class Module1
{
  private static readonly ConditionalWeakTable<DbDatabaseState, Dictionary<string, LayerStateData>> s_layerStates = new ConditionalWeakTable<DbDatabaseState, Dictionary<string, LayerStateData>>();

  [System.Runtime.CompilerServices.ModuleInitializer]
  internal static void RegisterEvents()
  {
    AddParents("OdDbLayerStateManager", "OdRxObject");
  }

  /// <summary>A new layer state manager of the database.</summary>
  internal static OdDbLayerStateManager* NewLayerStateManager(OdDbDatabase* db)
  {
    var manager = (OdDbLayerStateManager*)NewNative(new NativeState("OdDbLayerStateManager"));
    manager->m_pDb = (IntPtr)db;
    return manager;
  }

  internal static OdDbLayerStateManagerReactor* NewLayerStateManagerReactor(OdDbLayerStateManager* manager)
  {
    var reactor = (OdDbLayerStateManagerReactor*)@new((ulong)sizeof(OdDbLayerStateManagerReactor));
    long* handles = &reactor->Handle;
    for (int i = 0; i < 11; i++)
      handles[i] = GCHandle.ToIntPtr(GCHandle.Alloc(null));
    return reactor;
  }

  /// <summary>The layer states of a database, by name (names compare without case, as symbol names do).</summary>
  private static Dictionary<string, LayerStateData> LayerStates(long db)
  {
    return s_layerStates.GetValue(Db((OdDbDatabase*)db), key => new Dictionary<string, LayerStateData>(StringComparer.OrdinalIgnoreCase));
  }

  /// <summary>The id of the layer states dictionary, an entry of the database's named objects dictionary;
  /// created when asked and missing, else null when missing.</summary>
  internal static void DbLayerState_GetDictionaryId(OdDbObjectId* result, long db, bool bCreateIfNotPresent)
  {
    var named = (OdDbDictionary*)Db((OdDbDatabase*)db).Objects.Find(p => Obj((void*)p).ClassName == "AcDbDictionary" && Obj((void*)p).Owner == -1);
    result->m_id = DictionaryGetAt(named, "ACAD_LAYERSTATES");
    if (result->m_id == IntPtr.Zero && bCreateIfNotPresent)
      result->m_id = DictionarySetAt(named, "ACAD_LAYERSTATES", (OdDbObject*)NewNative(new DbObjectState("AcDbDictionary", null)));
  }

  internal static bool DbLayerState_Has(long db, OdString* sName)
  {
    return LayerStates(db).ContainsKey(OdStringGet(sName));
  }

  /// <summary>Saves (or overwrites) a layer state; it has viewport data when saved with a viewport.</summary>
  internal static void DbLayerState_Save(long db, OdString* sName, int mask, OdDbObjectId* idVp)
  {
    // Only the mask and whether a viewport id was given are kept, in a table beside the database;
    // the SDK's save also records each layer's settings. The layer states dictionary is made if
    // missing, but no entry is added to it.
    OdDbObjectId dictionary;
    DbLayerState_GetDictionaryId(&dictionary, db, true);
    LayerStates(db)[OdStringGet(sName)] = new LayerStateData { Mask = mask, HasViewportData = idVp->m_id != IntPtr.Zero };
  }

  internal static void DbLayerState_SetMask(long db, OdString* sName, int mask)
  {
    LayerStateData state;
    if (LayerStates(db).TryGetValue(OdStringGet(sName), out state))
      state.Mask = mask;
  }

  internal static int DbLayerState_GetMask(long db, OdString* sName)
  {
    LayerStateData state;
    return LayerStates(db).TryGetValue(OdStringGet(sName), out state) ? state.Mask : 0;
  }

  internal static void DbLayerState_SetDescription(long db, OdString* sName, OdString* sDesc)
  {
    LayerStateData state;
    if (LayerStates(db).TryGetValue(OdStringGet(sName), out state))
      state.Description = OdStringGet(sDesc);
  }

  internal static bool DbLayerState_HasViewportData(long db, OdString* sName)
  {
    LayerStateData state;
    return LayerStates(db).TryGetValue(OdStringGet(sName), out state) && state.HasViewportData;
  }
}
