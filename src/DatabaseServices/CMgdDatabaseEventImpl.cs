/*
 * Keeps one event object for each native database address, holding a delegate field for each
 * database event. GetOrCreateEventImpl finds the object for an address or makes one; making one
 * registers native reactors with a GC handle to it. Each add and remove pair changes only its own
 * field on that one instance, so handlers added for one database never fire for another. Two
 * fields are static and shared by every database. The Remove method drops the object for an
 * address, so a later database at that address starts with no handlers.
 */
using System;
using System.Collections.Generic;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// The managed side of a database's events: the handlers each event of one database holds.
  /// </summary>
  internal sealed partial class CMgdDatabaseEventImpl
  {
    /// <summary>
    /// Maps a native database address to its event object; at most one entry exists per address,
    /// because every lookup goes through GetOrCreateEventImpl.
    /// </summary>
    private static readonly Dictionary<IntPtr, CMgdDatabaseEventImpl> s_impls = new Dictionary<IntPtr, CMgdDatabaseEventImpl>();

    /// <summary>
    /// Each instance field holds the combined delegate of one event for one database; it is null
    /// until the first handler is added and becomes null again after the last one is removed.
    /// </summary>
    internal EventHandler m_pAbortDxfInEvent;
    internal EventHandler m_pAbortDxfOutEvent;
    internal EventHandler m_pAbortSaveEvent;
    /// <summary>
    /// IdMappingEventHandler is shared by the begin deep clone, begin translation, insert mapping
    /// and wblock mapping events, so these handlers can be moved between those fields.
    /// </summary>
    internal IdMappingEventHandler m_pBeginDeepCloneEvent;
    internal IdMappingEventHandler m_pBeginDeepCloneTranslationEvent;
    internal EventHandler m_pBeginDxfInEvent;
    internal EventHandler m_pBeginDxfOutEvent;
    /// <summary>
    /// Insert, save and the four wblock starts each use their own delegate type, so a handler for
    /// one cannot be added to another.
    /// </summary>
    internal BeginInsertEventHandler m_pBeginInsertEvent;
    internal DatabaseIOEventHandler m_pBeginSaveEvent;
    internal BeginWblockBlockEventHandler m_pBeginWblockBlockEvent;
    internal BeginWblockEntireDatabaseEventHandler m_pBeginWblockEntireDatabaseEvent;
    internal BeginWblockObjectsEventHandler m_pBeginWblockObjectsEvent;
    internal BeginWblockSelectedObjectsEventHandler m_pBeginWblockSelectedObjectsEvent;
    /// <summary>
    /// Static, so a single handler list is shared by every database rather than held per instance.
    /// </summary>
    internal static EventHandler m_pDatabaseConstructedEvent;
    /// <summary>
    /// This field does not follow the m_p...Event naming of the others; it backs
    /// add_DatabaseToBeDestroyed and remove_DatabaseToBeDestroyed.
    /// </summary>
    internal EventHandler m_goodByeHandler;
    internal EventHandler m_pDeepCloneAbortedEvent;
    internal EventHandler m_pDeepCloneEndedEvent;
    internal EventHandler m_pDisposedEvent;
    /// <summary>
    /// The DWG open event, the begin save event and the save complete event all use
    /// DatabaseIOEventHandler.
    /// </summary>
    internal DatabaseIOEventHandler m_pDwgFileOpenedEvent;
    internal EventHandler m_pDxfInCompleteEvent;
    internal EventHandler m_pDxfOutCompleteEvent;
    internal EventHandler m_pInitialDwgFileOpenCompleteEvent;
    internal EventHandler m_pInsertAbortedEvent;
    internal EventHandler m_pInsertEndedEvent;
    internal IdMappingEventHandler m_pInsertMappingAvailableEvent;
    /// <summary>
    /// Appended, modified, opened for modify, reappended and unappended share ObjectEventHandler,
    /// while erased has its own ObjectErasedEventHandler.
    /// </summary>
    internal ObjectEventHandler m_pObjectAppendedEvent;
    internal ObjectErasedEventHandler m_pObjectErasedEvent;
    internal ObjectEventHandler m_pObjectModifiedEvent;
    internal ObjectEventHandler m_pObjectOpenedForModifyEvent;
    internal ObjectEventHandler m_pObjectReappendedEvent;
    internal ObjectEventHandler m_pObjectUnappendedEvent;
    internal EventHandler m_pPartialOpenNoticeEvent;
    internal ProxyResurrectionCompletedEventHandler m_pProxyResurrectionCompletedEvent;
    internal DatabaseIOEventHandler m_pSaveCompleteEvent;
    /// <summary>
    /// Changed and will change use different delegate types, SystemVariableChangedEventHandler and
    /// SystemVariableChangingEventHandler.
    /// </summary>
    internal SystemVariableChangedEventHandler m_pSystemVariableChangedEvent;
    internal SystemVariableChangingEventHandler m_pSystemVariableWillChangeEvent;
    internal EventHandler m_pWblockAbortedEvent;
    internal EventHandler m_pWblockEndedEvent;
    internal IdMappingEventHandler m_pWblockMappingAvailableEvent;
    internal WblockNoticeEventHandler m_pWblockNoticeEvent;
    /// <summary>
    /// Static like the database constructed field, while the attach ended field below is per
    /// instance, so attach aborted handlers are shared by all databases.
    /// </summary>
    internal static EventHandler m_pXrefAttachAbortedEvent;
    internal EventHandler m_pXrefAttachEndedEvent;
    internal XrefBeginOperationEventHandler m_pXrefBeginAttachedEvent;
    internal XrefBeginOperationEventHandler m_pXrefBeginOtherAttachedEvent;
    internal XrefBeginOperationEventHandler m_pXrefBeginRestoreEvent;
    /// <summary>
    /// Comandeered is spelled as the delegate type and the accessors spell it, so a rename has to
    /// change all three together.
    /// </summary>
    internal XrefComandeeredEventHandler m_pXrefComandeeredEvent;
    internal XrefPreXrefLockFileEventHandler m_pXrefPreXrefLockFileEvent;
    internal XrefRedirectedEventHandler m_pXrefRedirectedEvent;
    internal EventHandler m_pXrefRestoreAbortedEvent;
    internal EventHandler m_pXrefRestoreEndedEvent;
    internal XrefSubCommandAbortedEventHandler m_pXrefSubCommandAbortedEvent;
    internal XrefSubCommandStartEventHandler m_pXrefSubCommandStartEvent;

    /// <summary>
    /// Returns the event object for a native database, creating and registering it on first use;
    /// later calls with the same address return the same instance.
    /// </summary>
    internal static unsafe CMgdDatabaseEventImpl GetOrCreateEventImpl(OdDbDatabase* database)
    {
      CMgdDatabaseEventImpl impl;
      // Looking up first keeps it to one event object, and one native reactor registration, per
      // address; building a new one on every call would register reactors again and replace the
      // stored handlers.
      if (!s_impls.TryGetValue((IntPtr)database, out impl))
        s_impls[(IntPtr)database] = impl = new CMgdDatabaseEventImpl(database);
      return impl;
    }

    /// <summary>
    /// Each add combines the delegate into the field with +=; adding the same handler twice makes
    /// it run twice until it is removed twice.
    /// </summary>
    internal void add_AbortDxfIn(EventHandler value) { m_pAbortDxfInEvent += value; }
    /// <summary>
    /// Each remove uses -=, which takes out the last occurrence of the handler; removing one that
    /// was never added leaves the field unchanged and does not throw.
    /// </summary>
    internal void remove_AbortDxfIn(EventHandler value) { m_pAbortDxfInEvent -= value; }
    /// <summary>
    /// Every pair changes the field whose name has the same stem with the m_p prefix and Event
    /// suffix, except DatabaseToBeDestroyed.
    /// </summary>
    internal void add_AbortDxfOut(EventHandler value) { m_pAbortDxfOutEvent += value; }
    internal void remove_AbortDxfOut(EventHandler value) { m_pAbortDxfOutEvent -= value; }
    internal void add_AbortSave(EventHandler value) { m_pAbortSaveEvent += value; }
    internal void remove_AbortSave(EventHandler value) { m_pAbortSaveEvent -= value; }
    internal void add_BeginDeepClone(IdMappingEventHandler value) { m_pBeginDeepCloneEvent += value; }
    internal void remove_BeginDeepClone(IdMappingEventHandler value) { m_pBeginDeepCloneEvent -= value; }
    internal void add_BeginDeepCloneTranslation(IdMappingEventHandler value) { m_pBeginDeepCloneTranslationEvent += value; }
    internal void remove_BeginDeepCloneTranslation(IdMappingEventHandler value) { m_pBeginDeepCloneTranslationEvent -= value; }
    internal void add_BeginDxfIn(EventHandler value) { m_pBeginDxfInEvent += value; }
    internal void remove_BeginDxfIn(EventHandler value) { m_pBeginDxfInEvent -= value; }
    internal void add_BeginDxfOut(EventHandler value) { m_pBeginDxfOutEvent += value; }
    internal void remove_BeginDxfOut(EventHandler value) { m_pBeginDxfOutEvent -= value; }
    internal void add_BeginInsert(BeginInsertEventHandler value) { m_pBeginInsertEvent += value; }
    internal void remove_BeginInsert(BeginInsertEventHandler value) { m_pBeginInsertEvent -= value; }
    internal void add_BeginSave(DatabaseIOEventHandler value) { m_pBeginSaveEvent += value; }
    internal void remove_BeginSave(DatabaseIOEventHandler value) { m_pBeginSaveEvent -= value; }
    internal void add_BeginWblockBlock(BeginWblockBlockEventHandler value) { m_pBeginWblockBlockEvent += value; }
    internal void remove_BeginWblockBlock(BeginWblockBlockEventHandler value) { m_pBeginWblockBlockEvent -= value; }
    internal void add_BeginWblockEntireDatabase(BeginWblockEntireDatabaseEventHandler value) { m_pBeginWblockEntireDatabaseEvent += value; }
    internal void remove_BeginWblockEntireDatabase(BeginWblockEntireDatabaseEventHandler value) { m_pBeginWblockEntireDatabaseEvent -= value; }
    internal void add_BeginWblockObjects(BeginWblockObjectsEventHandler value) { m_pBeginWblockObjectsEvent += value; }
    internal void remove_BeginWblockObjects(BeginWblockObjectsEventHandler value) { m_pBeginWblockObjectsEvent -= value; }
    internal void add_BeginWblockSelectedObjects(BeginWblockSelectedObjectsEventHandler value) { m_pBeginWblockSelectedObjectsEvent += value; }
    internal void remove_BeginWblockSelectedObjects(BeginWblockSelectedObjectsEventHandler value) { m_pBeginWblockSelectedObjectsEvent -= value; }
    /// <summary>
    /// DatabaseToBeDestroyed is stored in m_goodByeHandler, not in a field named after the event.
    /// </summary>
    internal void add_DatabaseToBeDestroyed(EventHandler value) { m_goodByeHandler += value; }
    internal void remove_DatabaseToBeDestroyed(EventHandler value) { m_goodByeHandler -= value; }
    internal void add_DeepCloneAborted(EventHandler value) { m_pDeepCloneAbortedEvent += value; }
    internal void remove_DeepCloneAborted(EventHandler value) { m_pDeepCloneAbortedEvent -= value; }
    internal void add_DeepCloneEnded(EventHandler value) { m_pDeepCloneEndedEvent += value; }
    internal void remove_DeepCloneEnded(EventHandler value) { m_pDeepCloneEndedEvent -= value; }
    /// <summary>
    /// Disposed handlers are kept per database like the others, in m_pDisposedEvent.
    /// </summary>
    internal void add_Disposed(EventHandler value) { m_pDisposedEvent += value; }
    internal void remove_Disposed(EventHandler value) { m_pDisposedEvent -= value; }
    internal void add_DwgFileOpened(DatabaseIOEventHandler value) { m_pDwgFileOpenedEvent += value; }
    internal void remove_DwgFileOpened(DatabaseIOEventHandler value) { m_pDwgFileOpenedEvent -= value; }
    internal void add_DxfInComplete(EventHandler value) { m_pDxfInCompleteEvent += value; }
    internal void remove_DxfInComplete(EventHandler value) { m_pDxfInCompleteEvent -= value; }
    internal void add_DxfOutComplete(EventHandler value) { m_pDxfOutCompleteEvent += value; }
    internal void remove_DxfOutComplete(EventHandler value) { m_pDxfOutCompleteEvent -= value; }
    internal void add_InitialDwgFileOpenComplete(EventHandler value) { m_pInitialDwgFileOpenCompleteEvent += value; }
    internal void remove_InitialDwgFileOpenComplete(EventHandler value) { m_pInitialDwgFileOpenCompleteEvent -= value; }
    internal void add_InsertAborted(EventHandler value) { m_pInsertAbortedEvent += value; }
    internal void remove_InsertAborted(EventHandler value) { m_pInsertAbortedEvent -= value; }
    internal void add_InsertEnded(EventHandler value) { m_pInsertEndedEvent += value; }
    internal void remove_InsertEnded(EventHandler value) { m_pInsertEndedEvent -= value; }
    internal void add_InsertMappingAvailable(IdMappingEventHandler value) { m_pInsertMappingAvailableEvent += value; }
    internal void remove_InsertMappingAvailable(IdMappingEventHandler value) { m_pInsertMappingAvailableEvent -= value; }
    /// <summary>
    /// The object event accessors change only this database's instance, so a handler added here
    /// hears only about objects of this database.
    /// </summary>
    internal void add_ObjectAppended(ObjectEventHandler value) { m_pObjectAppendedEvent += value; }
    internal void remove_ObjectAppended(ObjectEventHandler value) { m_pObjectAppendedEvent -= value; }
    internal void add_ObjectErased(ObjectErasedEventHandler value) { m_pObjectErasedEvent += value; }
    internal void remove_ObjectErased(ObjectErasedEventHandler value) { m_pObjectErasedEvent -= value; }
    internal void add_ObjectModified(ObjectEventHandler value) { m_pObjectModifiedEvent += value; }
    internal void remove_ObjectModified(ObjectEventHandler value) { m_pObjectModifiedEvent -= value; }
    internal void add_ObjectOpenedForModify(ObjectEventHandler value) { m_pObjectOpenedForModifyEvent += value; }
    internal void remove_ObjectOpenedForModify(ObjectEventHandler value) { m_pObjectOpenedForModifyEvent -= value; }
    internal void add_ObjectReappended(ObjectEventHandler value) { m_pObjectReappendedEvent += value; }
    internal void remove_ObjectReappended(ObjectEventHandler value) { m_pObjectReappendedEvent -= value; }
    internal void add_ObjectUnappended(ObjectEventHandler value) { m_pObjectUnappendedEvent += value; }
    internal void remove_ObjectUnappended(ObjectEventHandler value) { m_pObjectUnappendedEvent -= value; }
    internal void add_PartialOpenNotice(EventHandler value) { m_pPartialOpenNoticeEvent += value; }
    internal void remove_PartialOpenNotice(EventHandler value) { m_pPartialOpenNoticeEvent -= value; }
    internal void add_ProxyResurrectionCompleted(ProxyResurrectionCompletedEventHandler value) { m_pProxyResurrectionCompletedEvent += value; }
    internal void remove_ProxyResurrectionCompleted(ProxyResurrectionCompletedEventHandler value) { m_pProxyResurrectionCompletedEvent -= value; }
    internal void add_SaveComplete(DatabaseIOEventHandler value) { m_pSaveCompleteEvent += value; }
    internal void remove_SaveComplete(DatabaseIOEventHandler value) { m_pSaveCompleteEvent -= value; }
    internal void add_SystemVariableChanged(SystemVariableChangedEventHandler value) { m_pSystemVariableChangedEvent += value; }
    internal void remove_SystemVariableChanged(SystemVariableChangedEventHandler value) { m_pSystemVariableChangedEvent -= value; }
    /// <summary>
    /// The WillChange accessors take the Changing delegate type and store it in
    /// m_pSystemVariableWillChangeEvent.
    /// </summary>
    internal void add_SystemVariableWillChange(SystemVariableChangingEventHandler value) { m_pSystemVariableWillChangeEvent += value; }
    internal void remove_SystemVariableWillChange(SystemVariableChangingEventHandler value) { m_pSystemVariableWillChangeEvent -= value; }
    internal void add_WblockAborted(EventHandler value) { m_pWblockAbortedEvent += value; }
    internal void remove_WblockAborted(EventHandler value) { m_pWblockAbortedEvent -= value; }
    internal void add_WblockEnded(EventHandler value) { m_pWblockEndedEvent += value; }
    internal void remove_WblockEnded(EventHandler value) { m_pWblockEndedEvent -= value; }
    internal void add_WblockMappingAvailable(IdMappingEventHandler value) { m_pWblockMappingAvailableEvent += value; }
    internal void remove_WblockMappingAvailable(IdMappingEventHandler value) { m_pWblockMappingAvailableEvent -= value; }
    internal void add_WblockNotice(WblockNoticeEventHandler value) { m_pWblockNoticeEvent += value; }
    internal void remove_WblockNotice(WblockNoticeEventHandler value) { m_pWblockNoticeEvent -= value; }
    /// <summary>
    /// The attach ended accessors change the per-instance field, unlike the static attach aborted
    /// field.
    /// </summary>
    internal void add_XrefAttachEnded(EventHandler value) { m_pXrefAttachEndedEvent += value; }
    internal void remove_XrefAttachEnded(EventHandler value) { m_pXrefAttachEndedEvent -= value; }
    internal void add_XrefBeginAttached(XrefBeginOperationEventHandler value) { m_pXrefBeginAttachedEvent += value; }
    internal void remove_XrefBeginAttached(XrefBeginOperationEventHandler value) { m_pXrefBeginAttachedEvent -= value; }
    internal void add_XrefBeginOtherAttached(XrefBeginOperationEventHandler value) { m_pXrefBeginOtherAttachedEvent += value; }
    internal void remove_XrefBeginOtherAttached(XrefBeginOperationEventHandler value) { m_pXrefBeginOtherAttachedEvent -= value; }
    internal void add_XrefBeginRestore(XrefBeginOperationEventHandler value) { m_pXrefBeginRestoreEvent += value; }
    internal void remove_XrefBeginRestore(XrefBeginOperationEventHandler value) { m_pXrefBeginRestoreEvent -= value; }
    internal void add_XrefComandeered(XrefComandeeredEventHandler value) { m_pXrefComandeeredEvent += value; }
    internal void remove_XrefComandeered(XrefComandeeredEventHandler value) { m_pXrefComandeeredEvent -= value; }
    internal void add_XrefPreXrefLockFile(XrefPreXrefLockFileEventHandler value) { m_pXrefPreXrefLockFileEvent += value; }
    internal void remove_XrefPreXrefLockFile(XrefPreXrefLockFileEventHandler value) { m_pXrefPreXrefLockFileEvent -= value; }
    internal void add_XrefRedirected(XrefRedirectedEventHandler value) { m_pXrefRedirectedEvent += value; }
    internal void remove_XrefRedirected(XrefRedirectedEventHandler value) { m_pXrefRedirectedEvent -= value; }
    internal void add_XrefRestoreAborted(EventHandler value) { m_pXrefRestoreAbortedEvent += value; }
    internal void remove_XrefRestoreAborted(EventHandler value) { m_pXrefRestoreAbortedEvent -= value; }
    internal void add_XrefRestoreEnded(EventHandler value) { m_pXrefRestoreEndedEvent += value; }
    internal void remove_XrefRestoreEnded(EventHandler value) { m_pXrefRestoreEndedEvent -= value; }
    /// <summary>
    /// The subcommand aborted and subcommand start events each take their own delegate type.
    /// </summary>
    internal void add_XrefSubCommandAborted(XrefSubCommandAbortedEventHandler value) { m_pXrefSubCommandAbortedEvent += value; }
    internal void remove_XrefSubCommandAborted(XrefSubCommandAbortedEventHandler value) { m_pXrefSubCommandAbortedEvent -= value; }
    internal void add_XrefSubCommandStart(XrefSubCommandStartEventHandler value) { m_pXrefSubCommandStartEvent += value; }
    internal void remove_XrefSubCommandStart(XrefSubCommandStartEventHandler value) { m_pXrefSubCommandStartEvent -= value; }
  }
}
