/*
 * Wraps a native OdDbDatabase pointer held by the RXObject base and exposes its version info,
 * thumbnail, undo state, change notifications, xref graph and file read and save entry points to
 * managed callers. Instances come from the internal constructor or the Create factory, and every
 * native call goes through GetImpObj, which reinterprets the stored handle. Instance events are
 * forwarded to a CMgdDatabaseEventImpl helper looked up for the native database. The two static
 * events are kept in static delegate fields on that helper class, so all databases share them. The
 * ReadDwgFile and SaveAs overloads here only supply default arguments and forward to fuller
 * overloads of the same names. GetHostDwgXrefGraph builds a native graph and hands its ownership
 * to the returned wrapper.
 */
using System;
using System.Runtime;
using System.Drawing;
using System.Collections.Specialized;
using Teigha.Geometry;
using Teigha.Runtime;
using System.IO;
namespace Teigha.DatabaseServices
{
  [Teigha.Runtime.Wrapper("OdDbDatabase")]
  public sealed partial class Database : Teigha.Runtime.RXObject
  {
    /// <summary>
    /// Passes the raw pointer and autoDelete unchanged to RXObject, which keeps both; autoDelete
    /// tells the base whether this wrapper owns the native database, so callers choose it according
    /// to who else holds that pointer.
    /// </summary>
    internal unsafe Database(System.IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }

    /// <summary>
    /// Every native call in this class starts here. It reinterprets the base's UnmanagedObject as
    /// an OdDbDatabase pointer without any check, so the result is valid only while the wrapper
    /// still holds a live native object.
    /// </summary>
    internal unsafe OdDbDatabase * GetImpObj()
    {
      // The cast through void* only changes the pointer's static type; the address itself is
      // passed on as stored.
      return (OdDbDatabase *)(void *)UnmanagedObject;
    }

    /// <summary>
    /// Static factory that just calls the internal constructor with the same two arguments, giving
    /// internal code a method form of construction; it adds no checks of its own.
    /// </summary>
    internal static Database Create(System.IntPtr unmanagedPointer, bool autoDelete)
    {
      return new Teigha.DatabaseServices.Database(unmanagedPointer, autoDelete);
    }

    /// <summary>
    /// The native result is cast straight to DwgVersion, so a value with no named DwgVersion member
    /// passes through as a raw enum value rather than raising an error; nothing is cached, each
    /// read is a fresh native call.
    /// </summary>
    public unsafe Teigha.DatabaseServices.DwgVersion LastSavedAsVersion { get {return (Teigha.DatabaseServices.DwgVersion)Module1.DbDatabase_GetLastSavedAsVersion(this.GetImpObj(), 0);}}

    /// <summary>
    /// Follows the same pattern as LastSavedAsVersion, differing only in which native getter is
    /// called; both pass the same second argument of 0.
    /// </summary>
    public unsafe Teigha.DatabaseServices.DwgVersion OriginalFileSavedByVersion { get {return (Teigha.DatabaseServices.DwgVersion)Module1.DbDatabase_GetOriginalFileSavedByVersion(this.GetImpObj(), 0);}}
    public unsafe Teigha.DatabaseServices.DwgVersion OriginalFileVersion { get {return (Teigha.DatabaseServices.DwgVersion)Module1.DbDatabase_GetOriginalFileVersion(this.GetImpObj(), 0);}}
    /// <summary>
    /// Write-only. Marshaler converts the Bitmap into an unmanaged bitmap-info block and reports
    /// its size; the pointer and that size, cast from int to uint, go to the native setter, and the
    /// block is freed with FreeHGlobal right after the call returns, so the native side cannot rely
    /// on that buffer afterwards.
    /// </summary>
    public unsafe System.Drawing.Bitmap ThumbnailBitmap {set { int sizeOfBitmap=0; IntPtr bitmapInfo = Marshaler.BitmapToBitmapInfo(value, out sizeOfBitmap); Module1.DbDatabase_SetThumbnailBitmap(this.GetImpObj(), bitmapInfo.ToPointer(), (uint)sizeOfBitmap); System.Runtime.InteropServices.Marshal.FreeHGlobal(bitmapInfo); }}
    public Teigha.DatabaseServices.OrthographicView UcsOrthographic { get {throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);}}
    /// <summary>
    /// True only when the native database returns a non-null undo controller pointer; there is no
    /// setter, and DisableUndoRecording is the member that changes recording.
    /// </summary>
    public unsafe bool UndoRecording { get {return Module1.DbDatabase_GetUndoController(this.GetImpObj()) != null;}}

    /// <summary>
    /// Every instance event below has this shape: add and remove each ask
    /// CMgdDatabaseEventImpl.GetOrCreateEventImpl for the helper bound to this native database and
    /// hand the delegate to its matching add_ or remove_ method. If the helper comes back null, the
    /// handler is dropped without any exception, so the subscription has no effect.
    /// </summary>
    public unsafe event System.EventHandler AbortDxfIn {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_AbortDxfIn(value);}}
      // Remove also goes through GetOrCreateEventImpl, so unsubscribing from a database that never
      // had handlers can still create its helper.
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_AbortDxfIn(value);}}}
    /// <summary>
    /// The six DXF events (begin, complete and abort, each for DXF in and out) all take plain
    /// EventHandler and each maps to its own add_ and remove_ pair on the helper.
    /// </summary>
    public unsafe event System.EventHandler AbortDxfOut {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_AbortDxfOut(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_AbortDxfOut(value);}}}
    public unsafe event System.EventHandler AbortSave {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_AbortSave(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_AbortSave(value);}}}
    /// <summary>
    /// The four IdMappingEventHandler events, BeginDeepClone, BeginDeepCloneTranslation,
    /// InsertMappingAvailable and WblockMappingAvailable, use the same routing; only the delegate
    /// type handed to the helper differs.
    /// </summary>
    public unsafe event Teigha.DatabaseServices.IdMappingEventHandler BeginDeepClone {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_BeginDeepClone(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_BeginDeepClone(value);}}}
    public unsafe event Teigha.DatabaseServices.IdMappingEventHandler BeginDeepCloneTranslation {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_BeginDeepCloneTranslation(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_BeginDeepCloneTranslation(value);}}}
    public unsafe event System.EventHandler BeginDxfIn {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_BeginDxfIn(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_BeginDxfIn(value);}}}
    public unsafe event System.EventHandler BeginDxfOut {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_BeginDxfOut(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_BeginDxfOut(value);}}}
    /// <summary>
    /// BeginInsert has its own BeginInsertEventHandler type, while its companions InsertAborted and
    /// InsertEnded take plain EventHandler, so handlers for the start and the end of an insert have
    /// different signatures.
    /// </summary>
    public unsafe event Teigha.DatabaseServices.BeginInsertEventHandler BeginInsert {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_BeginInsert(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_BeginInsert(value);}}}
    /// <summary>
    /// BeginSave, DwgFileOpened and SaveComplete share DatabaseIOEventHandler, so one method with
    /// that signature can be attached to any of the three, whereas AbortSave takes plain
    /// EventHandler.
    /// </summary>
    public unsafe event Teigha.DatabaseServices.DatabaseIOEventHandler BeginSave {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_BeginSave(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_BeginSave(value);}}}
    /// <summary>
    /// Each of the four BeginWblock events has a delegate type of its own, and WblockNotice has
    /// another, so unlike the IdMapping events their handlers cannot be shared between them.
    /// </summary>
    public unsafe event Teigha.DatabaseServices.BeginWblockBlockEventHandler BeginWblockBlock {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_BeginWblockBlock(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_BeginWblockBlock(value);}}}
    public unsafe event Teigha.DatabaseServices.BeginWblockEntireDatabaseEventHandler BeginWblockEntireDatabase {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_BeginWblockEntireDatabase(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_BeginWblockEntireDatabase(value);}}}
    public unsafe event Teigha.DatabaseServices.BeginWblockObjectsEventHandler BeginWblockObjects {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_BeginWblockObjects(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_BeginWblockObjects(value);}}}
    public unsafe event Teigha.DatabaseServices.BeginWblockSelectedObjectsEventHandler BeginWblockSelectedObjects {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_BeginWblockSelectedObjects(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_BeginWblockSelectedObjects(value);}}}
    /// <summary>
    /// Static, unlike the events around it: add and remove rewrite the static
    /// m_pDatabaseConstructedEvent field with Delegate.Combine and Delegate.Remove, never call
    /// GetImpObj and never create a per-database helper, so a handler added here applies to every
    /// database rather than this one.
    /// </summary>
    public static event System.EventHandler DatabaseConstructed {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl.m_pDatabaseConstructedEvent = (System.EventHandler)System.Delegate.Combine(Teigha.DatabaseServices.CMgdDatabaseEventImpl.m_pDatabaseConstructedEvent, value);}
      // Delegate.Remove returns the list unchanged when the handler was never added and returns
      // null once the last handler is removed, so the static field may be null when no one is
      // subscribed.
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl.m_pDatabaseConstructedEvent = (System.EventHandler)System.Delegate.Remove(Teigha.DatabaseServices.CMgdDatabaseEventImpl.m_pDatabaseConstructedEvent, value);}}
    /// <summary>
    /// Per-instance, so a handler has to be attached to each Database separately, in contrast to
    /// the static DatabaseConstructed just above.
    /// </summary>
    public unsafe event System.EventHandler DatabaseToBeDestroyed {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_DatabaseToBeDestroyed(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_DatabaseToBeDestroyed(value);}}}
    public unsafe event System.EventHandler DeepCloneAborted {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_DeepCloneAborted(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_DeepCloneAborted(value);}}}
    public unsafe event System.EventHandler DeepCloneEnded {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_DeepCloneEnded(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_DeepCloneEnded(value);}}}
    /// <summary>
    /// Routed to the helper's add_Disposed and remove_Disposed like the other instance events;
    /// nothing in this file ties it to managed disposal of the wrapper.
    /// </summary>
    public unsafe event System.EventHandler Disposed {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_Disposed(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_Disposed(value);}}}
    public unsafe event Teigha.DatabaseServices.DatabaseIOEventHandler DwgFileOpened {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_DwgFileOpened(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_DwgFileOpened(value);}}}
    public unsafe event System.EventHandler DxfInComplete {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_DxfInComplete(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_DxfInComplete(value);}}}
    public unsafe event System.EventHandler DxfOutComplete {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_DxfOutComplete(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_DxfOutComplete(value);}}}
    public unsafe event System.EventHandler InitialDwgFileOpenComplete {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_InitialDwgFileOpenComplete(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_InitialDwgFileOpenComplete(value);}}}
    public unsafe event System.EventHandler InsertAborted {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_InsertAborted(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_InsertAborted(value);}}}
    public unsafe event System.EventHandler InsertEnded {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_InsertEnded(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_InsertEnded(value);}}}
    public unsafe event Teigha.DatabaseServices.IdMappingEventHandler InsertMappingAvailable {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_InsertMappingAvailable(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_InsertMappingAvailable(value);}}}
    /// <summary>
    /// ObjectAppended, ObjectModified, ObjectOpenedForModify, ObjectReappended and ObjectUnappended
    /// all use ObjectEventHandler, so a single handler method can serve all five.
    /// </summary>
    public unsafe event Teigha.DatabaseServices.ObjectEventHandler ObjectAppended {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_ObjectAppended(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_ObjectAppended(value);}}}
    /// <summary>
    /// ObjectErased alone among the object events uses ObjectErasedEventHandler, so its handler
    /// signature differs from the other five.
    /// </summary>
    public unsafe event Teigha.DatabaseServices.ObjectErasedEventHandler ObjectErased {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_ObjectErased(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_ObjectErased(value);}}}
    public unsafe event Teigha.DatabaseServices.ObjectEventHandler ObjectModified {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_ObjectModified(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_ObjectModified(value);}}}
    public unsafe event Teigha.DatabaseServices.ObjectEventHandler ObjectOpenedForModify {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_ObjectOpenedForModify(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_ObjectOpenedForModify(value);}}}
    public unsafe event Teigha.DatabaseServices.ObjectEventHandler ObjectReappended {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_ObjectReappended(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_ObjectReappended(value);}}}
    public unsafe event Teigha.DatabaseServices.ObjectEventHandler ObjectUnappended {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_ObjectUnappended(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_ObjectUnappended(value);}}}
    public unsafe event System.EventHandler PartialOpenNotice {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_PartialOpenNotice(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_PartialOpenNotice(value);}}}
    public unsafe event Teigha.DatabaseServices.ProxyResurrectionCompletedEventHandler ProxyResurrectionCompleted {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_ProxyResurrectionCompleted(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_ProxyResurrectionCompleted(value);}}}
    public unsafe event Teigha.DatabaseServices.DatabaseIOEventHandler SaveComplete {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_SaveComplete(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_SaveComplete(value);}}}
    /// <summary>
    /// The after-change notification uses SystemVariableChangedEventHandler, while
    /// SystemVariableWillChange below uses SystemVariableChangingEventHandler, so the before and
    /// after handlers need different signatures.
    /// </summary>
    public unsafe event Teigha.DatabaseServices.SystemVariableChangedEventHandler SystemVariableChanged {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_SystemVariableChanged(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_SystemVariableChanged(value);}}}
    public unsafe event Teigha.DatabaseServices.SystemVariableChangingEventHandler SystemVariableWillChange {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_SystemVariableWillChange(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_SystemVariableWillChange(value);}}}
    public unsafe event System.EventHandler WblockAborted {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_WblockAborted(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_WblockAborted(value);}}}
    public unsafe event System.EventHandler WblockEnded {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_WblockEnded(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_WblockEnded(value);}}}
    public unsafe event Teigha.DatabaseServices.IdMappingEventHandler WblockMappingAvailable {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_WblockMappingAvailable(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_WblockMappingAvailable(value);}}}
    public unsafe event Teigha.DatabaseServices.WblockNoticeEventHandler WblockNotice {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_WblockNotice(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_WblockNotice(value);}}}
    /// <summary>
    /// The second static event: handlers are combined into the static m_pXrefAttachAbortedEvent
    /// field, while its companion XrefAttachEnded just below is per-instance, so code that wants
    /// both must subscribe on the class for one and on each database for the other.
    /// </summary>
    public static event System.EventHandler XrefAttachAborted {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl.m_pXrefAttachAbortedEvent = (System.EventHandler)System.Delegate.Combine(Teigha.DatabaseServices.CMgdDatabaseEventImpl.m_pXrefAttachAbortedEvent, value);}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl.m_pXrefAttachAbortedEvent = (System.EventHandler)System.Delegate.Remove(Teigha.DatabaseServices.CMgdDatabaseEventImpl.m_pXrefAttachAbortedEvent, value);}}
    public unsafe event System.EventHandler XrefAttachEnded {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_XrefAttachEnded(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_XrefAttachEnded(value);}}}
    /// <summary>
    /// XrefBeginAttached, XrefBeginOtherAttached and XrefBeginRestore share
    /// XrefBeginOperationEventHandler, so one handler method can serve all three.
    /// </summary>
    public unsafe event Teigha.DatabaseServices.XrefBeginOperationEventHandler XrefBeginAttached {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_XrefBeginAttached(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_XrefBeginAttached(value);}}}
    public unsafe event Teigha.DatabaseServices.XrefBeginOperationEventHandler XrefBeginOtherAttached {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_XrefBeginOtherAttached(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_XrefBeginOtherAttached(value);}}}
    public unsafe event Teigha.DatabaseServices.XrefBeginOperationEventHandler XrefBeginRestore {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_XrefBeginRestore(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_XrefBeginRestore(value);}}}
    public unsafe event Teigha.DatabaseServices.XrefComandeeredEventHandler XrefComandeered {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_XrefComandeered(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_XrefComandeered(value);}}}
    public unsafe event Teigha.DatabaseServices.XrefPreXrefLockFileEventHandler XrefPreXrefLockFile {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_XrefPreXrefLockFile(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_XrefPreXrefLockFile(value);}}}
    public unsafe event Teigha.DatabaseServices.XrefRedirectedEventHandler XrefRedirected {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_XrefRedirected(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_XrefRedirected(value);}}}
    public unsafe event System.EventHandler XrefRestoreAborted {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_XrefRestoreAborted(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_XrefRestoreAborted(value);}}}
    public unsafe event System.EventHandler XrefRestoreEnded {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_XrefRestoreEnded(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_XrefRestoreEnded(value);}}}
    /// <summary>
    /// The aborted and start subcommand events use two separate delegate types,
    /// XrefSubCommandAbortedEventHandler and XrefSubCommandStartEventHandler.
    /// </summary>
    public unsafe event Teigha.DatabaseServices.XrefSubCommandAbortedEventHandler XrefSubCommandAborted {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_XrefSubCommandAborted(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_XrefSubCommandAborted(value);}}}
    public unsafe event Teigha.DatabaseServices.XrefSubCommandStartEventHandler XrefSubCommandStart {
      add {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.add_XrefSubCommandStart(value);}}
      remove {Teigha.DatabaseServices.CMgdDatabaseEventImpl eventImpl=Teigha.DatabaseServices.CMgdDatabaseEventImpl.GetOrCreateEventImpl(GetImpObj());if (eventImpl != null){eventImpl.remove_XrefSubCommandStart(value);}}}
    public void ApplyPartialOpenFilters(Teigha.DatabaseServices.Filters.SpatialFilter spatialFilter, Teigha.DatabaseServices.Filters.LayerFilter layerFilter)
    {
    }

    public void AuditXData(Teigha.DatabaseServices.AuditInfo info)
    {
    }

    public void DisablePartialOpen()
    {
    }

    /// <summary>
    /// Passes the database pointer to the native call cast as OdDbObject*, with the disable flag
    /// unchanged; the UndoRecording getter afterwards reports only whether an undo controller
    /// exists.
    /// </summary>
    public unsafe void DisableUndoRecording(bool disable)
    {
      Module1.DbDatabase_DisableUndoRecording((OdDbObject*)GetImpObj(), disable);
    }

    public void ForceWblockDatabaseCopy()
    {
    }

    public Teigha.DatabaseServices.DimStyleTableRecord GetDimensionStyleChildData(Teigha.Runtime.RXClass classDescriptor)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public Teigha.DatabaseServices.ObjectId GetDimensionStyleChildId(Teigha.Runtime.RXClass classDescriptor, Teigha.DatabaseServices.ObjectId parentStyle)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public Teigha.DatabaseServices.ObjectId GetDimensionStyleParentId(Teigha.DatabaseServices.ObjectId childStyle)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public Teigha.DatabaseServices.ObjectIdCollection GetDimRecentStyleList()
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Returns a new DimStyleTableRecord on every call, filled with dimension style values by the
    /// native database, so each caller gets a separate record object of its own.
    /// </summary>
    public unsafe Teigha.DatabaseServices.DimStyleTableRecord GetDimstyleData()
    {
      Teigha.DatabaseServices.DimStyleTableRecord result = new Teigha.DatabaseServices.DimStyleTableRecord();
      // result.GetImpObj() supplies the native record to write into, which is why the managed
      // record is constructed before this call rather than after it.
      Module1.DbDatabase_GetDimstyleData(GetImpObj(), result.GetImpObj());
      return (result);
    }

    public unsafe Teigha.DatabaseServices.XrefGraph GetHostDwgXrefGraph(bool includeGhosts)
    {
      // Declared outside the try block so it is still in scope for the fill and wrap steps that
      // follow the construction.
      Teigha.DatabaseServices.OdDbXrefGraph* newGraph;
      // Raw native memory from Module1.@new; it does not hold a graph until DbXrefGraph_Construct
      // runs on it.
      Teigha.DatabaseServices.OdDbXrefGraph* memory = (Teigha.DatabaseServices.OdDbXrefGraph*)Module1.@new(16);
      bool constructed = false;
      // constructed stays false only when the construct call throws; the finally block then
      // deletes the raw memory so a failed construction does not leave it allocated, and the
      // exception still propagates to the caller.
      try
      {
        // Builds the graph in place inside the allocated memory when the allocation returned a
        // pointer; a null allocation gives a null graph.
        newGraph = (memory != null ? Module1.DbXrefGraph_Construct(memory) : null);
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          Module1.delete((void*)memory);
        }
      }
      // Fills the newly built graph from this database; includeGhosts is passed straight through
      // to the native call.
      Module1.DbDatabase_GetHostDwgXrefGraph(GetImpObj(), newGraph, includeGhosts);
      System.IntPtr returnedObjectPtr = new System.IntPtr(newGraph);
      // autoDelete is true, so the returned XrefGraph wrapper owns the native graph from here on
      // and nothing else in this method frees it.
      return new Teigha.DatabaseServices.XrefGraph(returnedObjectPtr, true);
    }

    public Teigha.DatabaseServices.LineWeight GetNearestLineWeight(int weight)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Builds a new seven-element array on every call, so a caller may reorder or overwrite it
    /// without affecting later calls.
    /// </summary>
    public Teigha.DatabaseServices.DwgVersion[] GetSupportedDxfOutVersions()
    {
      var returnedArray = new Teigha.DatabaseServices.DwgVersion[7];
      {
        // The list is fixed in code, vAC13 first and vAC21 last, rather than read from the native
        // library.
        returnedArray[0] = DwgVersion.vAC13;
        returnedArray[1] = DwgVersion.vAC14beta;
        returnedArray[2] = DwgVersion.vAC14;
        returnedArray[3] = DwgVersion.AC1500;
        returnedArray[4] = DwgVersion.vAC15;
        returnedArray[5] = DwgVersion.vAC18;
        returnedArray[6] = DwgVersion.vAC21;
      }
      return returnedArray;
    }

    /// <summary>
    /// Returns the same seven versions in the same order as GetSupportedDxfOutVersions, but the two
    /// lists are written out separately, so changing one leaves the other as it is.
    /// </summary>
    public Teigha.DatabaseServices.DwgVersion[] GetSupportedSaveVersions()
    {
      var returnedArray = new Teigha.DatabaseServices.DwgVersion[7];
      {
        returnedArray[0] = DwgVersion.vAC13;
        returnedArray[1] = DwgVersion.vAC14beta;
        returnedArray[2] = DwgVersion.vAC14;
        returnedArray[3] = DwgVersion.AC1500;
        returnedArray[4] = DwgVersion.vAC15;
        returnedArray[5] = DwgVersion.vAC18;
        returnedArray[6] = DwgVersion.vAC21;
      }
      return returnedArray;
    }

    public Teigha.DatabaseServices.ObjectIdCollection GetViewports(bool bGetPaperspaceVports)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public System.Collections.Specialized.StringCollection GetVisualStyleList()
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static bool IsObjectNonPersistent(Teigha.DatabaseServices.ObjectId id)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public bool IsValidLineWeight(int weight)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public static void MarkObjectNonPersistent(Teigha.DatabaseServices.ObjectId id, bool value)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void Purge(Teigha.DatabaseServices.ObjectIdGraph idGraph)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// Forwards all four arguments unchanged to the five-argument ReadDwgFile overload, adding true
    /// as the final argument.
    /// </summary>
    public void ReadDwgFile(System.String fileName, System.IO.FileShare fileSharing, bool allowCPConversion, System.String password)
    {
      ReadDwgFile(fileName, fileSharing, allowCPConversion, password, true);
    }

    /// <summary>
    /// Same forwarding as the FileShare overload but picks the FileOpenMode variant; both add the
    /// same trailing true.
    /// </summary>
    public void ReadDwgFile(System.String fileName, Teigha.DatabaseServices.FileOpenMode mode, bool allowCPConversion, System.String password)
    {
      ReadDwgFile(fileName, mode, allowCPConversion, password, true);
    }

    public void ReclaimMemoryFromErasedObjects(Teigha.DatabaseServices.ObjectIdCollection ids)
    {
    }

    public void ResolveXrefs(bool useThreadEngine, bool doNewOnly)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    /// <summary>
    /// The Category attribute only groups the member for component-model tools such as property
    /// grids; it does not change what SaveAs does at run time.
    /// </summary>
    [System.ComponentModel.Category("For Teigha only")]
    public void SaveAs(Teigha.Runtime.StreamBuf fileBuf, Teigha.DatabaseServices.DwgVersion version, bool saveThumbnailImage)
    {
      // Stream form: always uses SaveType.Save12 and passes 16 as the last argument, the same
      // value the string overloads use as their default dxfPrecision.
      SaveAs(fileBuf, Teigha.DatabaseServices.SaveType.Save12, version, saveThumbnailImage, 16);
    }

    [System.ComponentModel.Category("For Teigha only")]
    public void SaveAs(System.String fileName, Teigha.DatabaseServices.DwgVersion version, bool saveThumbnailImage, int dxfPrecision)
    {
      // The string overloads funnel into this one, which adds SaveType.Save12 and forwards to the
      // five-argument SaveAs; for example SaveAs(name, v) becomes SaveAs(name, v, false, 16) and
      // then SaveAs(name, Save12, v, false, 16).
      SaveAs(fileName, Teigha.DatabaseServices.SaveType.Save12, version, saveThumbnailImage, dxfPrecision);
    }

    [System.ComponentModel.Category("For Teigha only")]
    public void SaveAs(System.String fileName, Teigha.DatabaseServices.DwgVersion version, bool saveThumbnailImage)
    {
      // Keeps the caller's thumbnail choice and fills dxfPrecision with 16 before forwarding.
      SaveAs(fileName, version, saveThumbnailImage, 16);
    }

    public void SaveAs(System.String fileName, Teigha.DatabaseServices.DwgVersion version)
    {
      // Shortest form: no thumbnail image and a precision of 16, reaching the same Save12 call as
      // the longer overloads.
      SaveAs(fileName, version, false, 16);
    }

    public Teigha.DatabaseServices.TimeZone SetTimeZoneAsUtcOffset(double offset)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public System.String TimeZoneDescription(Teigha.DatabaseServices.TimeZone tz)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public double TimeZoneOffset(Teigha.DatabaseServices.TimeZone tz)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }

    public void Wblock(Teigha.DatabaseServices.Database outputDataBase, Teigha.DatabaseServices.ObjectIdCollection outObjIds, Teigha.Geometry.Point3d basePoint, Teigha.DatabaseServices.DuplicateRecordCloning cloning)
    {
      throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotImplementedYet);
    }
  }
}
