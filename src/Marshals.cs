/*
 * Bridges native database callbacks to managed code and back. Overrule and reactor entry points
 * take a native object pointer. They either forward it, cast to a base type, to the matching
 * native base implementation, or read a GCHandle stored at a fixed byte offset inside it and call
 * the managed object that handle targets. Reference counting for each native type goes through a
 * counter at a type-specific offset. The Destroy and Free helpers tear objects down by calling the
 * base destructor and then releasing memory with odrxFree or delete. A few value helpers handle
 * colors, points, hyperlink fields and container storage.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Diagnostics;
using Teigha.Runtime;

internal partial class Module1
{
    /// <summary>
    /// Runs the native base behaviour for grip collection. The managed overrule pointer is
    /// reinterpreted as the native overrule it wraps, and the result code is returned unchanged.
    /// </summary>
    internal unsafe static OdResult GripOverrule_GetGripPoints(Teigha.DatabaseServices.MgGripOverrule* self, OdDbEntity* pSubject, OdGePoint3dArray* gripPoints)
    {
        return DbGripOverrule_GetGripPoints((OdDbGripOverrule*) self, pSubject, gripPoints);
    }

    /// <summary>
    /// Overload for the grip-data form. The view unit size, grip size, view direction and bit flags
    /// are passed through untouched, so any range rules on them belong to the native callee.
    /// </summary>
    internal unsafe static OdResult GripOverrule_GetGripPoints(Teigha.DatabaseServices.MgGripOverrule* self, OdDbEntity* pSubject, NativeGripDataArrayHandle* gripsData, double curViewUnitSize, int gripSize, OdGeVector3d* curViewDir, int bitFlags)
    {
        return DbGripOverrule_GetGripPoints((OdDbGripOverrule*) self, pSubject, gripsData, curViewUnitSize, gripSize, curViewDir, bitFlags);
    }

    /// <summary>
    /// Moves the grips whose indices are listed by the given offset, using the native base
    /// implementation.
    /// </summary>
    internal unsafe static OdResult GripOverrule_MoveGripPointsAt(Teigha.DatabaseServices.MgGripOverrule* self, OdDbEntity* pSubject, OdIntArray* indices, OdGeVector3d* offset)
    {
        return DbGripOverrule_MoveGripPointsAt((OdDbGripOverrule*) self, pSubject, indices, offset);
    }

    /// <summary>
    /// Grip-data form of the move, with flags passed through. Callers choose this overload or the
    /// index-based one to match the form used to collect the grips.
    /// </summary>
    internal unsafe static OdResult GripOverrule_MoveGripPointsAt(Teigha.DatabaseServices.MgGripOverrule* self, OdDbEntity* pSubject, NativeGripDataArrayHandle* grips, OdGeVector3d* offset, int bitFlags)
    {
        return DbGripOverrule_MoveGripPointsAt((OdDbGripOverrule*) self, pSubject, grips, offset, bitFlags);
    }

    internal unsafe static OdResult GripOverrule_GetStretchPoints(Teigha.DatabaseServices.MgGripOverrule* self, OdDbEntity* pSubject, OdGePoint3dArray* stretchPoints)
    {
        return DbGripOverrule_GetStretchPoints((OdDbGripOverrule*) self, pSubject, stretchPoints);
    }

    internal unsafe static OdResult GripOverrule_MoveStretchPointsAt(Teigha.DatabaseServices.MgGripOverrule* self, OdDbEntity* pSubject, OdIntArray* indices, OdGeVector3d* offset)
    {
        return DbGripOverrule_MoveStretchPointsAt((OdDbGripOverrule*) self, pSubject, indices, offset);
    }

    /// <summary>
    /// Forwards a grip status change. No result is returned, so any failure inside the native call
    /// cannot be reported here.
    /// </summary>
    internal unsafe static void GripOverrule_GripStatus(Teigha.DatabaseServices.MgGripOverrule* self, OdDbEntity* pSubject, OdDb.GripStat status)
    {
        DbGripOverrule_GripStatus((OdDbGripOverrule*) self, pSubject, status);
    }

    /// <summary>
    /// Recovers the managed GripOverrule from its native holder. The first 8 bytes of the holder
    /// are read as a GCHandle value and the target is cast. If the handle has been freed, the
    /// conversion or the cast fails, so the native side must keep the holder alive while it is in
    /// use.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Teigha.DatabaseServices.GripOverrule GripOverrule_GetManaged(GripOverruleGCHandle* self)
    {
        IntPtr intPtr;
        intPtr = new IntPtr(*(long*)self);
        return (Teigha.DatabaseServices.GripOverrule)((GCHandle)intPtr).Target;
    }

    /// <summary>
    /// Reference counting for the grip overrule implementation works through an OdRefCounter placed
    /// 24 bytes into the object. AddRef and NumRefs must use the same offset, or the count read
    /// back will not match the count incremented.
    /// </summary>
    internal unsafe static void GripOverrule_AddRef(MgGripOverruleImpl* self)
    {
        RefCounterIncrement((OdRefCounter*)((int)self + 24));
    }

    internal unsafe static int GripOverrule_NumRefs(MgGripOverruleImpl* self)
    {
        return RefCounterValue((OdRefCounter*)((int)self + 24));
    }

    /// <summary>
    /// Returns the raw storage of a grip overrule to the native allocator. The object's destructor
    /// is expected to have run already through one of the Destroy helpers below.
    /// </summary>
    internal unsafe static void GripOverrule_Free(void* p)
    {
        odrxFree(p);
    }

    /// <summary>
    /// The managed-facing pointer and the implementation pointer both go through the same base
    /// destructor. This keeps teardown identical whichever pointer the native side holds.
    /// </summary>
    internal unsafe static void GripOverrule_Destroy(Teigha.DatabaseServices.MgGripOverrule* self)
    {
        MgGripOverruleBase_Destroy((MgGripOverruleBase*) self);
    }

    internal unsafe static void GripOverrule_ImplDestroy(MgGripOverruleImpl* self)
    {
        MgGripOverruleBase_Destroy((MgGripOverruleBase*) self);
    }

    internal unsafe static void DbGripOverrule_Destroy(OdDbGripOverrule* self)
    {
        RxOverrule_Destroy((OdRxOverrule*) self);
    }

    /// <summary>
    /// Constructs a default color in caller-supplied storage. A null pointer counts as success and
    /// nothing is constructed. If the native constructor throws, the flag stays false, so the
    /// finally block deletes the storage before the exception propagates. The caller must then not
    /// use or free that pointer again.
    /// </summary>
    internal unsafe static void CmColor_Construct(OdCmColor* pObject)
    {
        OdCmColor* allocated;
        bool constructed;
        allocated = pObject;
        constructed = false;
        try
        {
            if (pObject == null)
            {
                constructed = true;
            }
            else
            {
                CmColor_ConstructNative(pObject);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, pObject);
            }
        }
    }

    /// <summary>
    /// Copy-constructs a color from value into pObject. The null and exception handling is the same
    /// as the default overload: null is a successful no-op, and a throwing constructor causes the
    /// storage to be deleted.
    /// </summary>
    internal unsafe static void CmColor_Construct(OdCmColor* pObject, OdCmColor* value)
    {
        OdCmColor* allocated;
        bool constructed;
        allocated = pObject;
        constructed = false;
        try
        {
            if (pObject == null)
            {
                constructed = true;
            }
            else
            {
                CmColor_ConstructNative(pObject, value);
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated, pObject);
            }
        }
    }

    /// <summary>
    /// Forwards highlight requests to the native base overrule. The two flags are marshalled as
    /// one-byte booleans to match the native bool layout.
    /// </summary>
    internal unsafe static void HighlightOverrule_Highlight(Teigha.DatabaseServices.MgHighlightOverrule* self, OdDbEntity* pSubject, [MarshalAs(UnmanagedType.U1)] bool bDoIt, OdDbFullSubentPath* pSubId, [MarshalAs(UnmanagedType.U1)] bool highlightAll)
    {
        DbHighlightOverrule_Highlight((OdDbHighlightOverrule*) self, pSubject, bDoIt, pSubId, highlightAll);
    }

    /// <summary>
    /// Recovers the managed HighlightOverrule. Only 32 bits are read from the holder to form the
    /// handle, unlike the grip holder, which reads 64 bits.
    /// </summary>
    [SecuritySafeCritical]
    internal unsafe static Teigha.DatabaseServices.HighlightOverrule HighlightOverrule_GetManaged(HighlightOverruleGcRoot* self)
    {
        IntPtr intPtr;
        intPtr = new IntPtr(*(int*)self);
        return (Teigha.DatabaseServices.HighlightOverrule)((GCHandle)intPtr).Target;
    }

    /// <summary>
    /// The highlight overrule's reference counter sits 24 bytes into the implementation object, the
    /// same offset as the grip overrule's.
    /// </summary>
    internal unsafe static void HighlightOverrule_AddRef(MgHighlightOverruleImpl* self)
    {
        RefCounterIncrement((OdRefCounter*)((int)self + 24));
    }

    internal unsafe static int HighlightOverrule_NumRefs(MgHighlightOverruleImpl* self)
    {
        return RefCounterValue((OdRefCounter*)((int)self + 24));
    }

    internal unsafe static void HighlightOverrule_Free(void* p)
    {
        odrxFree(p);
    }

    /// <summary>
    /// As with grip overrules, both pointer kinds end in the shared highlight base destructor.
    /// </summary>
    internal unsafe static void HighlightOverrule_Destroy(Teigha.DatabaseServices.MgHighlightOverrule* self)
    {
        MgHighlightOverruleBase_Destroy((MgHighlightOverruleBase*) self);
    }

    internal unsafe static void HighlightOverrule_ImplDestroy(MgHighlightOverruleImpl* self)
    {
        MgHighlightOverruleBase_Destroy((MgHighlightOverruleBase*) self);
    }

    internal unsafe static void DbHighlightOverrule_Destroy(OdDbHighlightOverrule* self)
    {
        RxOverrule_Destroy((OdRxOverrule*) self);
    }

    /// <summary>
    /// Lets the managed host services supply the progress meter. A GCHandle stored 192 bytes into
    /// the native services object gives the managed HostApplicationServices. If its
    /// NewProgressMeter returns null, the native default meter is built instead. Otherwise the
    /// native object behind the managed meter is returned, so the managed meter must stay alive
    /// while that pointer is used.
    /// </summary>
    internal unsafe static OdDbHostAppProgressMeter* HostAppServices_NewProgressMeter(Teigha.DatabaseServices.OdMgHostApplicationServices* self)
    {
        IntPtr intPtr;
        Teigha.Runtime.ProgressMeter meter;
        intPtr = new IntPtr(*(int*)((int)self + 192));
        meter = ((Teigha.DatabaseServices.HostApplicationServices)((GCHandle)intPtr).Target).NewProgressMeter();
        if (meter == null)
        {
            return ExHostAppServices_NewProgressMeterBase((ExHostAppServices*) self);
        }
        return meter.GetImpObj();
    }

    /// <summary>
    /// The undo controller counts references at offset 32 and the host services object at offset
    /// 200. Each AddRef/NumRefs pair must keep the offset of its own type.
    /// </summary>
    internal unsafe static void UndoController_AddRef(ExUndoControllerImpl* self)
    {
        RefCounterIncrement((OdRefCounter*)((int)self + 32));
    }

    internal unsafe static int UndoController_NumRefs(ExUndoControllerImpl* self)
    {
        return RefCounterValue((OdRefCounter*)((int)self + 32));
    }

    internal unsafe static void HostAppServices_AddRef(OdMgHostApplicationServicesImpl* self)
    {
        RefCounterIncrement((OdRefCounter*)((int)self + 200));
    }

    internal unsafe static int HostAppServices_NumRefs(OdMgHostApplicationServicesImpl* self)
    {
        return RefCounterValue((OdRefCounter*)((int)self + 200));
    }

    internal unsafe static void UndoController_Free(void* p)
    {
        odrxFree(p);
    }

    internal unsafe static void HostAppServices_Free(void* p)
    {
        odrxFree(p);
    }

    /// <summary>
    /// Undo controller teardown: the implementation runs the controller's destructor, and the plain
    /// native controller runs the generic object destructor.
    /// </summary>
    internal unsafe static void UndoController_Destroy(ExUndoControllerImpl* self)
    {
        ExUndoController_Destroy((ExUndoController*) self);
    }

    internal unsafe static void DbUndoController_Destroy(OdDbUndoController* self)
    {
        RxObject_Destroy((OdRxObject*) self);
    }

    /// <summary>
    /// The holder's first word is the list node it owns. The node is deleted with that value read
    /// as a 32-bit pointer.
    /// </summary>
    internal unsafe static void ListNodeHolder_Destroy(std.ListNodeHolder* self)
    {
        delete((void*)(*(int*)self));
    }

    /// <summary>
    /// Frees a block of list nodes with a single delete. The count is not consulted, so the block
    /// must have come from a single allocation.
    /// </summary>
    internal unsafe static void ListAllocator_Deallocate(std.ListAllocator* self, std.ListNodeBase._Node* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Hyperlink fields sit at fixed offsets in the implementation: name at 4, description at 8,
    /// sub-location at 12 and flags at 16. Each setter assigns the string in place, so the stored
    /// string object keeps its identity.
    /// </summary>
    internal unsafe static void Hyperlink_SetName(OdDbHyperlinkImpl* self, OdString* cName)
    {
        String_Assign((OdString*) ((int)self + 4), cName);
    }

    internal unsafe static void Hyperlink_SetDescription(OdDbHyperlinkImpl* self, OdString* cDescription)
    {
        String_Assign((OdString*) ((int)self + 8), cDescription);
    }

    internal unsafe static void Hyperlink_SetSubLocation(OdDbHyperlinkImpl* self, OdString* cSubLocation)
    {
        String_Assign((OdString*) ((int)self + 12), cSubLocation);
    }

    /// <summary>
    /// Returns the flags word exactly as stored. No bits are masked or interpreted here.
    /// </summary>
    internal unsafe static int Hyperlink_GetFlags(OdDbHyperlinkImpl* self)
    {
        return *(int*)((int)self + 16);
    }

    /// <summary>
    /// Overwrites the whole flags word. For example, passing 0 clears every flag bit at once.
    /// </summary>
    internal unsafe static void Hyperlink_SetFlags(OdDbHyperlinkImpl* self, int lFlags)
    {
        *((int*)((int)self + 16)) = lFlags;
    }

    /// <summary>
    /// Each layer-state reactor notification in this group returns without reading its arguments or
    /// changing any state, so these events are ignored at this level.
    /// </summary>
    internal unsafe static void LayerStateReactor_LayerStateCreated(OdDbLayerStateManagerReactor* self, OdString* layerStateName, OdDbObjectId* layerStateId)
    {
    }

    internal unsafe static void LayerStateReactor_LayerStateCompareFailed(OdDbLayerStateManagerReactor* self, OdString* layerStateName, OdDbObjectId* layerStateId)
    {
    }

    internal unsafe static void LayerStateReactor_LayerStateToBeRestored(OdDbLayerStateManagerReactor* self, OdString* layerStateName, OdDbObjectId* layerStateId)
    {
    }

    internal unsafe static void LayerStateReactor_LayerStateRestored(OdDbLayerStateManagerReactor* self, OdString* layerStateName, OdDbObjectId* layerStateId)
    {
    }

    internal unsafe static void LayerStateReactor_AbortLayerStateRestore(OdDbLayerStateManagerReactor* self, OdString* layerStateName, OdDbObjectId* layerStateId)
    {
    }

    internal unsafe static void LayerStateReactor_LayerStateToBeDeleted(OdDbLayerStateManagerReactor* self, OdString* layerStateName, OdDbObjectId* layerStateId)
    {
    }

    internal unsafe static void LayerStateReactor_LayerStateDeleted(OdDbLayerStateManagerReactor* self, OdString* layerStateName)
    {
    }

    internal unsafe static void LayerStateReactor_AbortLayerStateDelete(OdDbLayerStateManagerReactor* self, OdString* layerStateName, OdDbObjectId* layerStateId)
    {
    }

    internal unsafe static void LayerStateReactor_LayerStateToBeRenamed(OdDbLayerStateManagerReactor* self, OdString* oldLayerStateName, OdString* newLayerStateName)
    {
    }

    internal unsafe static void LayerStateReactor_LayerStateRenamed(OdDbLayerStateManagerReactor* self, OdString* oldLayerStateName, OdString* newLayerStateName)
    {
    }

    internal unsafe static void LayerStateReactor_AbortLayerStateRename(OdDbLayerStateManagerReactor* self, OdString* oldLayerStateName, OdString* newLayerStateName)
    {
    }

    /// <summary>
    /// Desc and IsA both return the same class descriptor, whatever the instance, so every layer
    /// state manager reports one class.
    /// </summary>
    internal unsafe static OdRxClass* LayerStateManager_Desc()
    {
        return LayerStateManagerClass;
    }

    internal unsafe static OdRxClass* LayerStateManager_IsA(OdDbLayerStateManager* self)
    {
        return LayerStateManagerClass;
    }

    /// <summary>
    /// Protocol extension queries fall through to the native base implementation.
    /// </summary>
    internal unsafe static OdRxObject* LayerStateManager_QueryX(OdDbLayerStateManager* self, OdRxClass* protocolClass)
    {
        return DbLayerStateManager_QueryX(self, protocolClass);
    }

    internal unsafe static OdRxClass* LayerStateManagerReactor_IsA(OdDbLayerStateManagerReactor* self)
    {
        return LayerStateManagerReactorClass;
    }

    internal unsafe static OdRxObject* LayerStateManagerReactor_QueryX(OdDbLayerStateManagerReactor* self, OdRxClass* protocolClass)
    {
        return DbLayerStateManagerReactor_QueryX(self, protocolClass);
    }

    /// <summary>
    /// Each layer state manager call reads the 64-bit value stored 8 bytes into the manager and
    /// passes it as the first argument to the DbLayerState function. This method fills result in
    /// place and returns the same pointer, so the caller can use the id directly. The create flag
    /// is passed through as given.
    /// </summary>
    internal unsafe static OdDbObjectId* LayerStateManager_LayerStatesDictionaryId(OdDbLayerStateManager* self, OdDbObjectId* result, [MarshalAs(UnmanagedType.U1)] bool bCreateIfNotPresent)
    {
        DbLayerState_GetDictionaryId(result, *(long*)((long)self + 8), bCreateIfNotPresent);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LayerStateManager_HasLayerState(OdDbLayerStateManager* self, OdString* sName)
    {
        // Reports whether a layer state with the given name exists. The answer comes straight from
        // the native lookup.
        return DbLayerState_Has(*(long*)((long)self + 8), sName);
    }

    /// <summary>
    /// The mask enum is passed to the native save as its integer value. The viewport id pointer is
    /// forwarded as is.
    /// </summary>
    internal unsafe static void LayerStateManager_SaveLayerState(OdDbLayerStateManager* self, OdString* sName, OdDbLayerState.Mask mask, OdDbObjectId* idVp)
    {
        DbLayerState_Save(*(long*)((long)self + 8), sName, (int)mask, idVp);
    }

    internal unsafe static void LayerStateManager_SetLayerStateMask(OdDbLayerStateManager* self, OdString* sName, OdDbLayerState.Mask mask)
    {
        DbLayerState_SetMask(*(long*)((long)self + 8), sName, (int)mask);
    }

    /// <summary>
    /// The native integer mask is cast back to the enum, so bit combinations that have no named
    /// enum value survive the round trip.
    /// </summary>
    internal unsafe static OdDbLayerState.Mask LayerStateManager_GetLayerStateMask(OdDbLayerStateManager* self, OdString* sName)
    {
        return (OdDbLayerState.Mask)DbLayerState_GetMask(*(long*)((long)self + 8), sName);
    }

    /// <summary>
    /// Static layer state objects are destroyed through the generic object destructor.
    /// </summary>
    internal unsafe static void LayerStateObject_Destroy(LayerStateStaticObject* self)
    {
        RxObject_Destroy((OdRxObject*) self);
    }

    internal unsafe static void LayerStateManager_SetLayerStateDescription(OdDbLayerStateManager* self, OdString* sName, OdString* sDesc)
    {
        DbLayerState_SetDescription(*(long*)((long)self + 8), sName, sDesc);
    }

    /// <summary>
    /// Asks the native layer state functions whether the named state carries viewport data, using
    /// the same stored value as the other manager calls.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LayerStateManager_LayerStateHasViewportData(OdDbLayerStateManager* self, OdString* sName)
    {
        return DbLayerState_HasViewportData(*(long*)((long)self + 8), sName);
    }

    /// <summary>
    /// Manager references are counted at offset 24 and reactor references at offset 4.
    /// </summary>
    internal unsafe static void LayerStateManager_AddRef(OdDbLayerStateManagerImpl* self)
    {
        RefCounterIncrement((OdRefCounter*)((int)self + 24));
    }

    internal unsafe static int LayerStateManager_NumRefs(OdDbLayerStateManagerImpl* self)
    {
        return RefCounterValue((OdRefCounter*)((int)self + 24));
    }

    internal unsafe static void LayerStateManagerReactor_AddRef(OdDbLayerStateManagerReactorImpl* self)
    {
        RefCounterIncrement((OdRefCounter*)((int)self + 4));
    }

    internal unsafe static int LayerStateManagerReactor_NumRefs(OdDbLayerStateManagerReactorImpl* self)
    {
        return RefCounterValue((OdRefCounter*)((int)self + 4));
    }

    /// <summary>
    /// Reference counting is a no-op for this type. Neither AddRef nor Release changes any state,
    /// so references alone do not govern the object's lifetime.
    /// </summary>
    internal unsafe static void LayerStateObject_AddRef(LayerStateStaticObject* self)
    {
    }

    internal unsafe static void LayerStateObject_Release(LayerStateStaticObject* self)
    {
    }

    /// <summary>
    /// The reactor implementation object keeps its counter at offset 48.
    /// </summary>
    internal unsafe static void LayerStateReactorImpl_AddRef(LayerStateManagerReactorImplObject* self)
    {
        RefCounterIncrement((OdRefCounter*)((int)self + 48));
    }

    internal unsafe static int LayerStateReactorImpl_NumRefs(LayerStateManagerReactorImplObject* self)
    {
        return RefCounterValue((OdRefCounter*)((int)self + 48));
    }

    /// <summary>
    /// Each of these Free helpers only returns raw storage through odrxFree. Destructors run
    /// separately, in the Destroy helpers.
    /// </summary>
    internal unsafe static void LayerStateManager_Free(void* p)
    {
        odrxFree(p);
    }

    internal unsafe static void LayerStateManagerReactor_Free(void* p)
    {
        odrxFree(p);
    }

    internal unsafe static void LayerStateReactorImpl_Free(void* p)
    {
        odrxFree(p);
    }

    internal unsafe static void DbLayerStateManagerReactor_Destroy(OdDbLayerStateManagerReactor* self)
    {
        RxObject_Destroy((OdRxObject*) self);
    }

    /// <summary>
    /// The manager implementation runs the manager destructor. Both reactor forms run the generic
    /// object destructor.
    /// </summary>
    internal unsafe static void LayerStateManager_ImplDestroy(OdDbLayerStateManagerImpl* self)
    {
        DbLayerStateManager_Destroy((OdDbLayerStateManager*) self);
    }

    internal unsafe static void LayerStateManagerReactor_ImplDestroy(OdDbLayerStateManagerReactorImpl* self)
    {
        RxObject_Destroy((OdRxObject*) self);
    }

    /// <summary>
    /// Casts to the managed-facing reactor implementation type so its own destructor runs.
    /// </summary>
    internal unsafe static void LayerStateReactorImpl_Destroy(LayerStateManagerReactorImplObject* self)
    {
        LayerStateManagerReactorImpl_Destroy((Teigha.DatabaseServices.LayerStateManagerReactorImpl*) self);
    }

    /// <summary>
    /// Releases the GCHandle whose value is stored in the root's first 32 bits. The slot is then
    /// zeroed so it no longer holds the freed handle value. The root overloads in this group all
    /// follow the same steps.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void ReleaseRoot(LayerStateEventHandlerGcRoot* self)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
        handle.Free();
        *(int*)self = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void ReleaseRoot(LayerStateRenameEventHandlerGcRoot* self)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
        handle.Free();
        *(int*)self = 0;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void ReleaseRoot(LayerStateDeletedEventHandlerGcRoot* self)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Storage for layer state vector items is freed with one delete, and the count is ignored.
    /// </summary>
    internal unsafe static void LayerStateVector_Deallocate(std.LayerStateVectorAllocator* self, LayerStateVectorItem* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Copies the items in [_First, _Last) into uninitialized storage starting at _Ptr. The
    /// allocator stored 12 bytes into the vector, together with a nonscalar iterator tag, selects
    /// the element-by-element copy.
    /// </summary>
    internal unsafe static LayerStateVectorItem* LayerStateVector_UninitializedCopy(std.LayerStateVector* self, LayerStateVectorItem* _First, LayerStateVectorItem* _Last, LayerStateVectorItem* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag iteratorTag = new std._Nonscalar_ptr_iterator_tag();
        return LayerStateVector_CopyRange(_First, _Last, _Ptr, (std.LayerStateVectorAllocator*) ((int)self + 12), 0, iteratorTag);
    }

    /// <summary>
    /// Calls the managed DrawPaper. The four consecutive native points at points[0..3] are copied
    /// into a Point3dCollection. The world draw and layout are wrapped around the native pointers.
    /// The managed LayoutPaperPE comes from a GCHandle 4 bytes into self. The managed boolean
    /// result is returned as a one-byte value.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LayoutPaper_DrawPaper(Teigha.DatabaseServices.OdMgLayoutPaperPE* self, OdDbLayout* pThis, OdGiWorldDraw* pWd, OdGePoint3d* points)
    {
        Teigha.Geometry.Point3dCollection point3dCollection;
        Teigha.GraphicsInterface.ImpWorldDraw impWorldDraw;
        point3dCollection = new Teigha.Geometry.Point3dCollection();
        point3dCollection.Add(new Teigha.Geometry.Point3d(points));
        point3dCollection.Add(new Teigha.Geometry.Point3d(points + 1));
        point3dCollection.Add(new Teigha.Geometry.Point3d(points + 2));
        point3dCollection.Add(new Teigha.Geometry.Point3d(points + 3));
        impWorldDraw = new Teigha.GraphicsInterface.ImpWorldDraw((IntPtr)((void*)pWd), false);
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((int)self + 4));
        return ((Teigha.DatabaseServices.LayoutPaperPE)handle.Target).DrawPaper(new Teigha.DatabaseServices.Layout(new IntPtr((void*)pThis), false), impWorldDraw, point3dCollection);
    }

    /// <summary>
    /// Same steps as DrawPaper, ending in the managed DrawBorder. The caller must supply at least
    /// four points.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LayoutPaper_DrawBorder(Teigha.DatabaseServices.OdMgLayoutPaperPE* self, OdDbLayout* pThis, OdGiWorldDraw* pWd, OdGePoint3d* points)
    {
        Teigha.Geometry.Point3dCollection point3dCollection;
        Teigha.GraphicsInterface.ImpWorldDraw impWorldDraw;
        point3dCollection = new Teigha.Geometry.Point3dCollection();
        point3dCollection.Add(new Teigha.Geometry.Point3d(points));
        point3dCollection.Add(new Teigha.Geometry.Point3d(points + 1));
        point3dCollection.Add(new Teigha.Geometry.Point3d(points + 2));
        point3dCollection.Add(new Teigha.Geometry.Point3d(points + 3));
        impWorldDraw = new Teigha.GraphicsInterface.ImpWorldDraw((IntPtr)((void*)pWd), false);
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((int)self + 4));
        return ((Teigha.DatabaseServices.LayoutPaperPE)handle.Target).DrawBorder(new Teigha.DatabaseServices.Layout(new IntPtr((void*)pThis), false), impWorldDraw, point3dCollection);
    }

    /// <summary>
    /// Same steps again, ending in DrawMargins. The collection always holds exactly four points, in
    /// native order.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool LayoutPaper_DrawMargins(Teigha.DatabaseServices.OdMgLayoutPaperPE* self, OdDbLayout* pThis, OdGiWorldDraw* pWd, OdGePoint3d* points)
    {
        Teigha.Geometry.Point3dCollection point3dCollection;
        Teigha.GraphicsInterface.ImpWorldDraw impWorldDraw;
        point3dCollection = new Teigha.Geometry.Point3dCollection();
        point3dCollection.Add(new Teigha.Geometry.Point3d(points));
        point3dCollection.Add(new Teigha.Geometry.Point3d(points + 1));
        point3dCollection.Add(new Teigha.Geometry.Point3d(points + 2));
        point3dCollection.Add(new Teigha.Geometry.Point3d(points + 3));
        impWorldDraw = new Teigha.GraphicsInterface.ImpWorldDraw((IntPtr)((void*)pWd), false);
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((int)self + 4));
        return ((Teigha.DatabaseServices.LayoutPaperPE)handle.Target).DrawMargins(new Teigha.DatabaseServices.Layout(new IntPtr((void*)pThis), false), impWorldDraw, point3dCollection);
    }

    /// <summary>
    /// The layout paper extension keeps its reference counter 8 bytes into the implementation.
    /// </summary>
    internal unsafe static void LayoutPaperPE_AddRef(OdMgLayoutPaperPEImpl* self)
    {
        RefCounterIncrement((OdRefCounter*)((int)self + 8));
    }

    internal unsafe static int LayoutPaperPE_NumRefs(OdMgLayoutPaperPEImpl* self)
    {
        return RefCounterValue((OdRefCounter*)((int)self + 8));
    }

    internal unsafe static void LayoutPaperPE_Free(void* p)
    {
        odrxFree(p);
    }

    /// <summary>
    /// Both the paper extension and the layout manager reactor end in the generic object
    /// destructor.
    /// </summary>
    internal unsafe static void DbLayoutPaperPE_Destroy(OdDbLayoutPaperPE* self)
    {
        RxObject_Destroy((OdRxObject*) self);
    }

    internal unsafe static void DbLayoutManagerReactor_Destroy(OdDbLayoutManagerReactor* self)
    {
        RxObject_Destroy((OdRxObject*) self);
    }

    /// <summary>
    /// Frees the layout manager's GCHandle and zeroes its slot, like the layer state roots.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void ReleaseRoot(LayoutManagerGcRoot* self)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)self);
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Layout manager reactor references are counted at offset 16.
    /// </summary>
    internal unsafe static void LayoutManagerReactor_AddRef(LayoutManagerReactorImplObject* self)
    {
        RefCounterIncrement((OdRefCounter*)((int)self + 16));
    }

    internal unsafe static int LayoutManagerReactor_NumRefs(LayoutManagerReactorImplObject* self)
    {
        return RefCounterValue((OdRefCounter*)((int)self + 16));
    }

    internal unsafe static void LayoutManagerReactor_Free(void* p)
    {
        odrxFree(p);
    }

    /// <summary>
    /// Raises the managed LayoutCreated event. The managed LayoutManager comes from a handle 4
    /// bytes into the reactor, and the manager itself is passed as the sender.
    /// </summary>
    internal unsafe static void LayoutManagerReactor_RaiseLayoutCreated(Teigha.DatabaseServices.LayoutManagerReactorImpl* self, Teigha.DatabaseServices.LayoutEventArgs e)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((int)self + 4));
        Teigha.DatabaseServices.LayoutManager layoutManager = (Teigha.DatabaseServices.LayoutManager)handle.Target;
        layoutManager.m_pLayoutCreated.Invoke(layoutManager, e);
    }

    /// <summary>
    /// Retargets the existing GCHandle 8 bytes into the reactor to the new extender, so the native
    /// reactor keeps the same handle slot. The 64-bit value at offset 16 is then cleared.
    /// </summary>
    internal unsafe static void ObjectReactor_SetExtender(Teigha.DatabaseServices.OdMgObjectReactor* self, Teigha.DatabaseServices.DBObjectEventExtender eventExt)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)((long)self + 8));
        handle.Target = eventExt;
        *(long*)((long)self + 16) = 0L;
    }

    /// <summary>
    /// Wraps the native object as a managed RXObject and raises Cancelled with empty event
    /// arguments. The extender handle is read from offset 4.
    /// </summary>
    internal unsafe static void ObjectReactor_Cancelled(Teigha.DatabaseServices.OdMgObjectReactor* self, OdDbObject* pObject)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((int)self + 4));
        ((Teigha.DatabaseServices.DBObjectEventExtender)handle.Target).raise_Cancelled(Teigha.Runtime.RXObject.Create((OdRxObject*)pObject), EventArgs.Empty);
    }

    /// <summary>
    /// The original object becomes the sender. The copy is wrapped separately and carried in
    /// ObjectEventArgs. Both wraps assume the native objects are database objects, or the casts
    /// fail.
    /// </summary>
    internal unsafe static void ObjectReactor_Copied(Teigha.DatabaseServices.OdMgObjectReactor* self, OdDbObject* pObject, OdDbObject* pNewObject)
    {
        Teigha.DatabaseServices.DBObject dBObject;
        dBObject = (Teigha.DatabaseServices.DBObject) (Teigha.Runtime.RXObject.Create((OdRxObject*)pObject));
        GCHandle handle = (GCHandle)new IntPtr(*(long*)((long)self + 8));
        ((Teigha.DatabaseServices.DBObjectEventExtender)handle.Target).raise_Copied(dBObject, new Teigha.DatabaseServices.ObjectEventArgs((Teigha.DatabaseServices.DBObject) (Teigha.Runtime.RXObject.Create((OdRxObject*)pNewObject))));
    }

    /// <summary>
    /// The same managed wrapper is used both as the sender and inside the erased arguments,
    /// together with the erasing flag.
    /// </summary>
    internal unsafe static void ObjectReactor_Erased(Teigha.DatabaseServices.OdMgObjectReactor* self, OdDbObject* pObject, [MarshalAs(UnmanagedType.U1)] bool erasing)
    {
        Teigha.DatabaseServices.DBObject dBObject;
        dBObject = (Teigha.DatabaseServices.DBObject) (Teigha.Runtime.RXObject.Create((OdRxObject*)pObject));
        GCHandle handle = (GCHandle)new IntPtr(*(long*)((long)self + 8));
        ((Teigha.DatabaseServices.DBObjectEventExtender)handle.Target).raise_Erased(dBObject, new Teigha.DatabaseServices.ObjectErasedEventArgs(dBObject, erasing));
    }

    /// <summary>
    /// Goodbye, OpenedForModify and Modified all read the extender handle from offset 8 and raise
    /// the matching event with empty arguments.
    /// </summary>
    internal unsafe static void ObjectReactor_Goodbye(Teigha.DatabaseServices.OdMgObjectReactor* self, OdDbObject* pObject)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)((long)self + 8));
        ((Teigha.DatabaseServices.DBObjectEventExtender)handle.Target).raise_Goodbye(Teigha.Runtime.RXObject.Create((OdRxObject*)pObject), EventArgs.Empty);
    }

    internal unsafe static void ObjectReactor_OpenedForModify(Teigha.DatabaseServices.OdMgObjectReactor* self, OdDbObject* pObject)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)((long)self + 8));
        ((Teigha.DatabaseServices.DBObjectEventExtender)handle.Target).raise_OpenedForModify(Teigha.Runtime.RXObject.Create((OdRxObject*)pObject), EventArgs.Empty);
    }

    internal unsafe static void ObjectReactor_Modified(Teigha.DatabaseServices.OdMgObjectReactor* self, OdDbObject* pObject)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(long*)((long)self + 8));
        ((Teigha.DatabaseServices.DBObjectEventExtender)handle.Target).raise_Modified(Teigha.Runtime.RXObject.Create((OdRxObject*)pObject), EventArgs.Empty);
    }

    /// <summary>
    /// Raises the same Modified event that ObjectReactor_Modified raises. The extender handle is
    /// read from offset 4.
    /// </summary>
    internal unsafe static void ObjectReactor_ModifiedGraphics(Teigha.DatabaseServices.OdMgObjectReactor* self, OdDbObject* pObject)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((int)self + 4));
        ((Teigha.DatabaseServices.DBObjectEventExtender)handle.Target).raise_Modified(Teigha.Runtime.RXObject.Create((OdRxObject*)pObject), EventArgs.Empty);
    }

    /// <summary>
    /// The modified sub-object is wrapped and passed in ObjectEventArgs, with the owning object as
    /// the sender.
    /// </summary>
    internal unsafe static void ObjectReactor_SubObjectModified(Teigha.DatabaseServices.OdMgObjectReactor* self, OdDbObject* pObject, OdDbObject* pSubObj)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((int)self + 4));
        ((Teigha.DatabaseServices.DBObjectEventExtender)handle.Target).raise_SubObjectModified(Teigha.Runtime.RXObject.Create((OdRxObject*)pObject), new Teigha.DatabaseServices.ObjectEventArgs((Teigha.DatabaseServices.DBObject) (Teigha.Runtime.RXObject.Create((OdRxObject*)pSubObj))));
    }

    /// <summary>
    /// ModifyUndone, ModifiedXData, Unappended and Reappended each raise the matching event with
    /// empty arguments. The handle is read from offset 4.
    /// </summary>
    internal unsafe static void ObjectReactor_ModifyUndone(Teigha.DatabaseServices.OdMgObjectReactor* self, OdDbObject* pObject)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((int)self + 4));
        ((Teigha.DatabaseServices.DBObjectEventExtender)handle.Target).raise_ModifyUndone(Teigha.Runtime.RXObject.Create((OdRxObject*)pObject), EventArgs.Empty);
    }

    internal unsafe static void ObjectReactor_ModifiedXData(Teigha.DatabaseServices.OdMgObjectReactor* self, OdDbObject* pObject)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((int)self + 4));
        ((Teigha.DatabaseServices.DBObjectEventExtender)handle.Target).raise_ModifiedXData(Teigha.Runtime.RXObject.Create((OdRxObject*)pObject), EventArgs.Empty);
    }

    internal unsafe static void ObjectReactor_Unappended(Teigha.DatabaseServices.OdMgObjectReactor* self, OdDbObject* pObject)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((int)self + 4));
        ((Teigha.DatabaseServices.DBObjectEventExtender)handle.Target).raise_Unappended(Teigha.Runtime.RXObject.Create((OdRxObject*)pObject), EventArgs.Empty);
    }

    internal unsafe static void ObjectReactor_Reappended(Teigha.DatabaseServices.OdMgObjectReactor* self, OdDbObject* pObject)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((int)self + 4));
        ((Teigha.DatabaseServices.DBObjectEventExtender)handle.Target).raise_Reappended(Teigha.Runtime.RXObject.Create((OdRxObject*)pObject), EventArgs.Empty);
    }

    /// <summary>
    /// Only an id is available once the object has closed. The sender is null, and the id travels
    /// in ObjectClosedEventArgs.
    /// </summary>
    internal unsafe static void ObjectReactor_ObjectClosed(Teigha.DatabaseServices.OdMgObjectReactor* self, OdDbObjectId* objectId)
    {
        Teigha.DatabaseServices.ObjectId id = new Teigha.DatabaseServices.ObjectId(objectId);
        GCHandle handle = (GCHandle)new IntPtr(*(int*)((int)self + 4));
        ((Teigha.DatabaseServices.DBObjectEventExtender)handle.Target).raise_ObjectClosed(null, new Teigha.DatabaseServices.ObjectClosedEventArgs(id));
    }

    /// <summary>
    /// Subtracts point from self component by component into result: x at byte 0, y at 8, z at 16.
    /// For example, (5,7,9) minus (1,2,3) writes (4,5,6). The same result pointer is returned for
    /// chaining.
    /// </summary>
    internal unsafe static OdGeVector3d* Point3d_Subtract(OdGePoint3d* self, OdGeVector3d* result, OdGePoint3d* point)
    {
        (*((double*)result)) = (*((double*)self)) - (*((double*)point));
        (*((double*)((int)result + 8))) = (*((double*)((int)self + 8))) - (*((double*)((int)point + 8)));
        (*((double*)((int)result + 16))) = (*((double*)((int)self + 16))) - (*((double*)((int)point + 16)));
        return result;
    }

    /// <summary>
    /// Runs the fragment destructor, then frees the storage only when bit 0 of flags is set. With
    /// flags 1 the object is destroyed and freed. With flags 0 it is destroyed, but the caller
    /// keeps the storage. The pointer is returned either way.
    /// </summary>
    internal unsafe static void* MTextFragment_Delete(OdDbMTextFragment* self, uint flags)
    {
        DbMTextFragment_Destroy(self);
        if ((flags & 1) != 0)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>
    /// Calls the managed overrule's Open, found through a handle holder 20 bytes into self. A
    /// Teigha.Runtime.Exception is turned into its ErrorStatus result code. Any other exception
    /// type propagates to the caller. Without an exception the result is eOk.
    /// </summary>
    internal unsafe static OdResult ObjectOverrule_Open(Teigha.DatabaseServices.MgObjectOverrule* self, OdDbObject* pSubject, OdDb.OpenMode mode)
    {
        OdResult odResult;
        try
        {
            ObjectOverrule_GetManaged((ObjectOverruleGCHandle*)((long)self + 20)).Open((Teigha.DatabaseServices.DBObject)(Teigha.Runtime.RXObject.Create((OdRxObject*)pSubject)), (Teigha.DatabaseServices.OpenMode)mode);
        }
        catch (Teigha.Runtime.Exception exception)
        {
            odResult = (OdResult)exception.ErrorStatus;
            return odResult;
        }
        return OdResult.eOk;
    }

    /// <summary>
    /// Same pattern for Close: runtime exceptions become result codes, and normal completion
    /// returns eOk.
    /// </summary>
    internal unsafe static OdResult ObjectOverrule_Close(Teigha.DatabaseServices.MgObjectOverrule* self, OdDbObject* pSubject)
    {
        OdResult odResult;
        try
        {
            ObjectOverrule_GetManaged((ObjectOverruleGCHandle*)((long)self + 20)).Close((Teigha.DatabaseServices.DBObject)(Teigha.Runtime.RXObject.Create((OdRxObject*)pSubject)));
        }
        catch (Teigha.Runtime.Exception exception)
        {
            odResult = (OdResult)exception.ErrorStatus;
            return odResult;
        }
        return OdResult.eOk;
    }

    /// <summary>
    /// Same pattern for Erase, with the erasing flag passed to the managed overrule.
    /// </summary>
    internal unsafe static OdResult ObjectOverrule_Erase(Teigha.DatabaseServices.MgObjectOverrule* self, OdDbObject* pSubject, [MarshalAs(UnmanagedType.U1)] bool erasing)
    {
        OdResult odResult;
        try
        {
            ObjectOverrule_GetManaged((ObjectOverruleGCHandle*)((long)self + 20)).Erase((Teigha.DatabaseServices.DBObject)(Teigha.Runtime.RXObject.Create((OdRxObject*)pSubject)), erasing);
        }
        catch (Teigha.Runtime.Exception exception)
        {
            odResult = (OdResult)exception.ErrorStatus;
            return odResult;
        }
        return OdResult.eOk;
    }

    /// <summary>
    /// The Base variants skip the managed overrule and call the native base behaviour directly.
    /// </summary>
    internal unsafe static OdResult ObjectOverrule_BaseOpen(Teigha.DatabaseServices.MgObjectOverrule* self, OdDbObject* pSubject, OdDb.OpenMode mode)
    {
        return DbObjectOverrule_Open((OdDbObjectOverrule*) self, pSubject, mode);
    }

    internal unsafe static OdResult ObjectOverrule_BaseClose(Teigha.DatabaseServices.MgObjectOverrule* self, OdDbObject* pSubject)
    {
        return DbObjectOverrule_Close((OdDbObjectOverrule*) self, pSubject);
    }
}
