/*
 * Turns native database reactor callbacks into managed events. Apart from
 * DatabaseConstructedReactor and XrefAttachAborted, which read static delegates on
 * CMgdDatabaseEventImpl, a callback resolves the m_pEventWrapper field of its native reactor
 * struct through GetEventImpl to the CMgdDatabaseEventImpl instance holding the subscribed
 * delegates. When the relevant delegate is non-null, the callback wraps the native database
 * pointer in a new Database, builds the matching event args and invokes the delegate on the
 * calling thread. The same handle value must stay valid for as long as the native reactor can call
 * back.
 */
using System;
using Teigha.DatabaseServices;
using Teigha.Runtime;
using Teigha.Geometry;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Resolves a GCHandle that was turned into an IntPtr back to its managed target. A zero
    /// pointer makes GCHandle.FromIntPtr throw InvalidOperationException, and a target of another
    /// type makes the cast throw InvalidCastException, so the native side must store a live handle
    /// to a CMgdDatabaseEventImpl.
    /// </summary>
    private static CMgdDatabaseEventImpl GetEventImpl(IntPtr handle)
    {
        return (CMgdDatabaseEventImpl)GCHandle.FromIntPtr(handle).Target;
    }

    /// <summary>
    /// The changed object is wrapped by RXObject.Create from the OdRxObject pointer and cast to
    /// DBObject. The cast throws InvalidCastException if the created wrapper is not a DBObject.
    /// </summary>
    internal unsafe static void ObjectOpenedForModify(CDatabaseReactorImpl* a, OdDbDatabase* pDb, OdDbObject* pObject)
    {
        // The handle is resolved once for the null test and again for the call. No wrappers are
        // built while nobody is subscribed, so an unsubscribed event costs only the lookup.
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pObjectOpenedForModifyEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pObjectOpenedForModifyEvent(new Database((IntPtr)pDb, false), new ObjectEventArgs((DBObject)RXObject.Create((OdRxObject*)pObject)));
    }

    /// <summary>
    /// Same shape as ObjectOpenedForModify, but it raises m_pObjectModifiedEvent with the object
    /// wrapped the same way.
    /// </summary>
    internal unsafe static void ObjectModified(CDatabaseReactorImpl* a, OdDbDatabase* pDb, OdDbObject* pObject)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pObjectModifiedEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pObjectModifiedEvent(new Database((IntPtr)pDb, false), new ObjectEventArgs((DBObject)RXObject.Create((OdRxObject*)pObject)));
    }

    /// <summary>
    /// UnmanagedType.U1 marshals the flag as a one-byte native bool, and it is passed unchanged
    /// into ObjectErasedEventArgs with the wrapped object.
    /// </summary>
    internal unsafe static void ObjectErased(CDatabaseReactorImpl* a, OdDbDatabase* pDb, OdDbObject* pObject,
        [MarshalAs(UnmanagedType.U1)] bool erased)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pObjectErasedEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pObjectErasedEvent(new Database((IntPtr)pDb, false), new ObjectErasedEventArgs((DBObject)RXObject.Create((OdRxObject*)pObject), erased));
    }

    /// <summary>
    /// Raises the same m_goodByeHandler delegate as DatabaseToBeDestroyedReactor, so that handler
    /// can be reached from both reactor struct types.
    /// </summary>
    internal unsafe static void GoodbyeReactor(CDatabaseReactorImpl* a, OdDbDatabase* pDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_goodByeHandler != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_goodByeHandler(new Database((IntPtr)pDb, false), new EventArgs());
    }

    /// <summary>
    /// From here on, callbacks receive CUnMgdDatabaseEventImpl pointers rather than
    /// CDatabaseReactorImpl pointers. Both expose m_pEventWrapper, which resolves to the same
    /// managed type.
    /// </summary>
    internal unsafe static void InitialDwgFileOpenComplete(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pInitialDwgFileOpenCompleteEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pInitialDwgFileOpenCompleteEvent(new Database((IntPtr)pDb, false), new EventArgs());
    }

    internal unsafe static void DatabaseConstructedReactor(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pDb)
    {
        // The reactor pointer is not read here. The static delegate fires for every constructed
        // database the native side reports, independent of any wrapper instance.
        if (CMgdDatabaseEventImpl.m_pDatabaseConstructedEvent != null)
            CMgdDatabaseEventImpl.m_pDatabaseConstructedEvent(new Database((IntPtr)pDb, false), new EventArgs());
    }

    internal unsafe static void DatabaseToBeDestroyedReactor(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pDb)
    {
        // Shares m_goodByeHandler with GoodbyeReactor, so subscribers cannot tell which of the two
        // callbacks raised it.
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_goodByeHandler != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_goodByeHandler(new Database((IntPtr)pDb, false), new EventArgs());
    }

    internal unsafe static void AbortSave(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pAbortSaveEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pAbortSaveEvent(new Database((IntPtr)pDb, false), new EventArgs());
    }

    /// <summary>
    /// BeginDxfIn, AbortDxfIn and DxfInComplete each map one-to-one onto their own delegate. Their
    /// plain EventArgs carry nothing beyond the sender database.
    /// </summary>
    internal unsafe static void BeginDxfIn(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginDxfInEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginDxfInEvent(new Database((IntPtr)pDb, false), new EventArgs());
    }

    internal unsafe static void AbortDxfIn(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pAbortDxfInEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pAbortDxfInEvent(new Database((IntPtr)pDb, false), new EventArgs());
    }

    internal unsafe static void DxfInComplete(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pDxfInCompleteEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pDxfInCompleteEvent(new Database((IntPtr)pDb, false), new EventArgs());
    }

    /// <summary>
    /// The DXF-out trio follows the same pattern as the DXF-in callbacks, with separate delegates
    /// for begin, abort and complete.
    /// </summary>
    internal unsafe static void BeginDxfOut(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginDxfOutEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginDxfOutEvent(new Database((IntPtr)pDb, false), new EventArgs());
    }

    internal unsafe static void AbortDxfOut(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pAbortDxfOutEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pAbortDxfOutEvent(new Database((IntPtr)pDb, false), new EventArgs());
    }

    internal unsafe static void DxfOutComplete(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pDxfOutCompleteEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pDxfOutCompleteEvent(new Database((IntPtr)pDb, false), new EventArgs());
    }

    /// <summary>
    /// The blockName argument is not read here. Handlers get the same BeginInsertEventArgs shape as
    /// the matrix overload below, holding only the source database.
    /// </summary>
    internal unsafe static void BeginInsert(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pToDb, OdString* blockName, OdDbDatabase* pFromDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginInsertEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginInsertEvent(new Database((IntPtr)pToDb, false),
                new BeginInsertEventArgs(new Database((IntPtr)pFromDb, false)));
    }

    /// <summary>
    /// The xfm matrix is not read here, so this overload and the block-name one are
    /// indistinguishable to subscribers.
    /// </summary>
    internal unsafe static void BeginInsert(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pToDb, OdGeMatrix3d* xfm, OdDbDatabase* pFromDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginInsertEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginInsertEvent(new Database((IntPtr)pToDb, false),
                new BeginInsertEventArgs(new Database((IntPtr)pFromDb, false)));
    }

    /// <summary>
    /// The id map is wrapped through the IntPtr overload of RXObject.Create and cast to IdMapping.
    /// That cast throws InvalidCastException if the wrapper is of another type.
    /// </summary>
    internal unsafe static void InsertMappingAvailable(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pToDb, OdDbIdMapping* idMap, OdDbDatabase* pFromDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pInsertMappingAvailableEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pInsertMappingAvailableEvent(new Database((IntPtr)pToDb, false),
                new IdMappingEventArgs((IdMapping)RXObject.Create((IntPtr)idMap, false)));
    }

    internal unsafe static void InsertAborted(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pToDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pInsertAbortedEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pInsertAbortedEvent(new Database((IntPtr)pToDb, false), new EventArgs());
    }

    internal unsafe static void InsertEnded(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pToDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pInsertEndedEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pInsertEndedEvent(new Database((IntPtr)pToDb, false), new EventArgs());
    }

    internal unsafe static void WblockNotice(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pFromDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pWblockNoticeEvent != null)
        {
            // A single wrapper is created and used both as the sender and inside
            // WblockNoticeEventArgs, so handlers see the same Database instance in both places.
            Database database = new Database((IntPtr)pFromDb, false);
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pWblockNoticeEvent(database, new WblockNoticeEventArgs(database));
        }
    }

    internal unsafe static void BeginWblockSelectedObjects(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pToDb, OdDbDatabase* pFromDb, OdGePoint3d* insertionPoint)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginWblockSelectedObjectsEvent != null)
        {
            // The native point is converted to a managed Point3d only after a subscriber is found.
            // This avoids reading insertionPoint when nobody listens.
            Point3d insertionPoint3d = new Point3d(insertionPoint);
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginWblockSelectedObjectsEvent(new Database((IntPtr)pToDb, false),
                new BeginWblockSelectedObjectsEventArgs(new Database((IntPtr)pFromDb, false), insertionPoint3d));
        }
    }

    internal unsafe static void BeginWblockEntireDatabase(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pToDb, OdDbDatabase* pFromDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginWblockEntireDatabaseEvent != null)
        {
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginWblockEntireDatabaseEvent(new Database((IntPtr)pToDb, false),
                new BeginWblockEntireDatabaseEventArgs(new Database((IntPtr)pFromDb, false)));
        }
    }

    /// <summary>
    /// Uses the same IdMappingEventArgs wrapping as InsertMappingAvailable and BeginDeepClone, with
    /// the target database as the sender.
    /// </summary>
    internal unsafe static void WblockMappingAvailable(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pToDb, OdDbIdMapping* idMap, OdDbDatabase* pFromDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pWblockMappingAvailableEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pWblockMappingAvailableEvent(new Database((IntPtr)pToDb, false),
                new IdMappingEventArgs((IdMapping)RXObject.Create((IntPtr)idMap, false)));
    }

    internal unsafe static void WblockAborted(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pToDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pWblockAbortedEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pWblockAbortedEvent(new Database((IntPtr)pToDb, false), new EventArgs());
    }

    internal unsafe static void WblockEnded(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pToDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pWblockEndedEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pWblockEndedEvent(new Database((IntPtr)pToDb, false), new EventArgs());
    }

    internal unsafe static void BeginWblockObjects(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pFromDb, OdDbIdMapping* idMap)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginWblockObjectsEvent != null)
        {
            // As in WblockNotice, the source database wrapper is shared between the sender and the
            // args, and it is paired with the wrapped id map.
            Database fromDb = new Database((IntPtr)pFromDb, false);
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginWblockObjectsEvent(fromDb,
                new BeginWblockObjectsEventArgs(fromDb, (IdMapping)RXObject.Create((IntPtr)idMap, false)));
        }
    }

    /// <summary>
    /// The destination database is the sender, and only the id map reaches the handler.
    /// </summary>
    internal unsafe static void BeginDeepClone(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pToDb, OdDbIdMapping* idMap)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginDeepCloneEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pBeginDeepCloneEvent(new Database((IntPtr)pToDb, false),
                new IdMappingEventArgs((IdMapping)RXObject.Create((IntPtr)idMap, false)));
    }

    internal unsafe static void EndDeepClone(CUnMgdDatabaseEventImpl* a, OdDbIdMapping* idMap)
    {
    }

    internal unsafe static void PartialOpenNotice(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pPartialOpenNoticeEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pPartialOpenNoticeEvent(new Database((IntPtr)pDb, false), new EventArgs());
    }

    /// <summary>
    /// Reads a static delegate, so the reactor pointer is not read. The sender wraps pFromDb rather
    /// than a target database.
    /// </summary>
    internal unsafe static void XrefAttachAborted(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pFromDb)
    {
        if (CMgdDatabaseEventImpl.m_pXrefAttachAbortedEvent != null)
            CMgdDatabaseEventImpl.m_pXrefAttachAbortedEvent(new Database((IntPtr)pFromDb, false), new EventArgs());
    }

    /// <summary>
    /// Unlike XrefAttachAborted, this event is per instance and resolved through the handle. A
    /// subscriber to both must attach to the static and the instance delegate separately.
    /// </summary>
    internal unsafe static void XrefAttachEnded(CUnMgdDatabaseEventImpl* a, OdDbDatabase* pToDb)
    {
        if (GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pXrefAttachEndedEvent != null)
            GetEventImpl(new IntPtr(a->m_pEventWrapper)).m_pXrefAttachEndedEvent(new Database((IntPtr)pToDb, false), new EventArgs());
    }
}
