partial class Module1 {
  /// <summary>
  /// Called with the native event object. The 32-bit value at byte offset 16 of impl is turned back
  /// into a GCHandle whose target is the managed CMgdDatabaseEventImpl. Only when that object has a
  /// subscriber for the aborted-restore event is pToDb wrapped in a new Database (second argument
  /// false) and the delegate invoked with empty EventArgs. With no subscribers, no wrapper is
  /// created. Casting a zero value to GCHandle throws InvalidOperationException, so the slot has to
  /// hold a live handle whenever this runs.
  /// </summary>
  internal static unsafe void XrefRestoreAbortedReactor(Teigha.DatabaseServices.CUnMgdDatabaseEventImpl* impl, OdDbDatabase* pToDb) {
    nint eventOwnerPtr, databasePtr;
    nint ownerPtr = new System.IntPtr(*(int*)((byte*)impl + 16));
    System.Runtime.InteropServices.GCHandle eventOwner;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    // Checking for a subscriber first avoids building a Database wrapper that nobody receives.
    if (((Teigha.DatabaseServices.CMgdDatabaseEventImpl)owner.Target).m_pXrefRestoreAbortedEvent != null) {
      databasePtr = new System.IntPtr((void*)pToDb);
      // The same slot is read a second time, so eventOwner holds the same handle value as owner
      // and resolves to the same managed object.
      eventOwnerPtr = new System.IntPtr(*(int*)((byte*)impl + 16));
      eventOwner = (System.Runtime.InteropServices.GCHandle)eventOwnerPtr;
      ((Teigha.DatabaseServices.CMgdDatabaseEventImpl)eventOwner.Target).m_pXrefRestoreAbortedEvent.Invoke(new Teigha.DatabaseServices.Database(databasePtr, false), new System.EventArgs());
    }
  }

  /// <summary>
  /// Same flow as the aborted reactor, but it tests and raises the restore-ended delegate. Both
  /// reactors read the owner from the same 32-bit slot at byte offset 16.
  /// </summary>
  internal static unsafe void XrefRestoreEndedReactor(Teigha.DatabaseServices.CUnMgdDatabaseEventImpl* impl, OdDbDatabase* pToDb) {
    nint eventOwnerPtr, databasePtr;
    nint ownerPtr = new System.IntPtr(*(int*)((byte*)impl + 16));
    System.Runtime.InteropServices.GCHandle eventOwner;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    if (((Teigha.DatabaseServices.CMgdDatabaseEventImpl)owner.Target).m_pXrefRestoreEndedEvent != null) {
      databasePtr = new System.IntPtr((void*)pToDb);
      eventOwnerPtr = new System.IntPtr(*(int*)((byte*)impl + 16));
      eventOwner = (System.Runtime.InteropServices.GCHandle)eventOwnerPtr;
      ((Teigha.DatabaseServices.CMgdDatabaseEventImpl)eventOwner.Target).m_pXrefRestoreEndedEvent.Invoke(new Teigha.DatabaseServices.Database(databasePtr, false), new System.EventArgs());
    }
  }

  /// <summary>
  /// Hands FilerStatic_DestroyAtExit to _atexit_m as a function pointer. Nothing is destroyed here;
  /// the call only registers the cleanup to run later.
  /// </summary>
  internal static unsafe void FilerStatic_RegisterAtExit() {
    _atexit_m((delegate*<void>)(&FilerStatic_DestroyAtExit));
  }

  /// <summary>
  /// Only the exact values None and Read are matched in the switch. Write maps to write-only, and
  /// everything else becomes read-write, including ReadWrite, Delete, Inheritable and combined
  /// flags. For example, FileShare.Read | FileShare.Delete equals neither Read nor Write, so it
  /// yields kSharingReadWrite rather than read-only.
  /// </summary>
  internal static Oda.FileShareMode ConvertToFileShareMode(System.IO.FileShare fileSharing) {
    switch (fileSharing) {
    case System.IO.FileShare.None:
      return Oda.FileShareMode.kSharingNone;

    case System.IO.FileShare.Read:
      return Oda.FileShareMode.kSharingReadOnly;
    }
    Oda.FileShareMode mode;
    if (fileSharing == System.IO.FileShare.Write) {
      mode = Oda.FileShareMode.kSharingWriteOnly;
    } else {
      mode = Oda.FileShareMode.kSharingReadWrite;
    }
    return mode;
  }

  /// <summary>
  /// OpenForReadAndReadShare gives read-only sharing and OpenForReadAndWriteNoShare gives no
  /// sharing. Every other open mode falls through to read-write sharing.
  /// </summary>
  internal static Oda.FileShareMode ConvertToFileShareMode(Teigha.DatabaseServices.FileOpenMode fileSharing) {
    switch (fileSharing) {
    case Teigha.DatabaseServices.FileOpenMode.OpenForReadAndReadShare:
      return Oda.FileShareMode.kSharingReadOnly;

    case Teigha.DatabaseServices.FileOpenMode.OpenForReadAndWriteNoShare:
      return Oda.FileShareMode.kSharingNone;
    }
    return Oda.FileShareMode.kSharingReadWrite;
  }

  /// <summary>
  /// Compares the raw interface pointer held in the smart pointer with pT by address only. No
  /// reference count is touched and no interface query is made, so two different interface pointers
  /// to one object count as unequal. The bool is marshalled as a single byte.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool AcadBaseDatabaseComPtr_NotEqual(ATL.IAcadBaseDatabaseComPtr* ptr, IAcadBaseDatabase* pT) {
    return ptr->m_pT != pT;
  }

  /// <summary>
  /// Compares the addresses of the pointers held by both wrappers; neither wrapper is changed.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool ComPtr_NotEqual(std.aaa* left, std.aaa* _Right) {
    return left->m_pT != _Right->m_pT;
  }

  /// <summary>
  /// Frees only the sentinel head node of the set. The other nodes are not visited, so they have to
  /// be erased first, for example with ObjectIdSet_EraseSubtree starting at the root, or they stay
  /// allocated.
  /// </summary>
  internal static unsafe void ObjectIdSet_FreeHeadNode(std.ObjectIdSetBase* tree) {
    delete(tree->_Myhead);
  }

  /// <summary>
  /// Returns the address of the byte at offset 17 of the node, the flag the tree code reads as
  /// _Isnil. A nonzero value marks the sentinel, which is what ObjectIdSet_EraseSubtree stops on.
  /// </summary>
  internal static unsafe sbyte* ObjectIdSetNode_IsNil(std.ObjectIdSetNodeBase._Node* _Pnode) {
    return (sbyte*)_Pnode + 17;
  }

  /// <summary>
  /// The left-child link is the node's first pointer-sized field, so the node address itself is
  /// returned as the address of that link. Callers can read or overwrite the link through it.
  /// </summary>
  internal static unsafe std.ObjectIdSetNodeBase._Node** ObjectIdSetNode_Left(std.ObjectIdSetNodeBase._Node* _Pnode) {
    return (std.ObjectIdSetNodeBase._Node**)_Pnode;
  }

  /// <summary>
  /// The parent link is the second pointer-sized field, one pointer past the node start.
  /// </summary>
  internal static unsafe std.ObjectIdSetNodeBase._Node** ObjectIdSetNode_Parent(std.ObjectIdSetNodeBase._Node* _Pnode) {
    return (std.ObjectIdSetNodeBase._Node**)_Pnode + 1;
  }

  /// <summary>
  /// The right-child link is the third pointer-sized field, two pointers past the node start.
  /// </summary>
  internal static unsafe std.ObjectIdSetNodeBase._Node** ObjectIdSetNode_Right(std.ObjectIdSetNodeBase._Node* _Pnode) {
    return (std.ObjectIdSetNodeBase._Node**)_Pnode + 2;
  }

  /// <summary>
  /// Frees exactly the one node passed in with delete. The allocator and count arguments are not
  /// read, so a count other than 1 frees no additional nodes.
  /// </summary>
  internal static unsafe void ObjectIdSetNodeAllocator_Deallocate(std.ObjectIdSetNodeAllocator* allocator, std.ObjectIdSetNodeBase._Node* _Ptr, uint count) {
    delete(_Ptr);
  }

  /// <summary>
  /// Returns the address of the byte at offset 16 of the node, used as the node's color byte, one
  /// byte before the nil flag.
  /// </summary>
  internal static unsafe sbyte* ObjectIdSetNode_Color(std.ObjectIdSetNodeBase._Node* _Pnode) {
    return (sbyte*)_Pnode + 16;
  }

  /// <summary>
  /// Frees every node below and including _Rootnode without touching the sentinel. Each pass
  /// recurses into the right subtree, steps to the left child, and then deletes the node just left.
  /// Recursion depth therefore follows right links, while the loop walks the left spine. For a root
  /// R with left child L and right child X: X's subtree is freed, _Left becomes L, R is deleted,
  /// and L is then processed the same way until a nil node is reached. A nil root frees nothing.
  /// </summary>
  internal static unsafe void ObjectIdSet_EraseSubtree(std.ObjectIdSet* tree, std.ObjectIdSetNodeBase._Node* _Rootnode) {
    std.ObjectIdSetNodeBase._Node* _Left = _Rootnode;
    if (_Rootnode->_Isnil == 0) {
      do {
        ObjectIdSet_EraseSubtree(tree, _Left->_Right);
        // The left link must be read before the node is deleted on the next line; reversing these
        // two steps would read freed memory.
        _Left = _Left->_Left;
        delete(_Rootnode);
        _Rootnode = _Left;
      } while (_Left->_Isnil == 0);
    }
  }

  /// <summary>
  /// The root is kept in the sentinel head's parent link, so the address of that field is returned,
  /// letting callers read or replace the root in place.
  /// </summary>
  internal static unsafe std.ObjectIdSetNodeBase._Node** ObjectIdSet_Root(std.ObjectIdSet* tree) {
    return &tree->_Myhead->_Parent;
  }

  /// <summary>
  /// Finds the first node whose key is not less than _Val with ObjectIdSet_LowerBoundNode. It then
  /// stores an iterator to that node in the caller's result with the flag set to false, and returns
  /// the same result pointer.
  /// </summary>
  internal static unsafe std.ObjectIdSetInsertResult* ObjectIdSet_LowerBound(std.ObjectIdSet* tree, std.ObjectIdSetInsertResult* result, OdDbObjectId* _Val) {
    ObjectIdSetIteratorPair_Construct(tree, result, ObjectIdSet_LowerBoundNode((std.ObjectIdSetBase*)tree, _Val), false);
    return result;
  }

  /// <summary>
  /// The end position is taken before erasing, and the whole range from begin to end is handed to
  /// SmartPtrVector_Erase, so every element is removed in one call. An empty vector gives an empty
  /// range.
  /// </summary>
  internal static unsafe void PtrVector_Clear(tm* vector) {
    im* _Newvec = SmartPtrVector_End(vector);
    SmartPtrVector_Erase(vector, SmartPtrVector_Begin(vector), _Newvec);
  }

  /// <summary>
  /// Clears the item's m_ptr field when pObject is not null; the field is set to null directly,
  /// with no release call. _Throw is set only after the try body finishes, so on normal completion
  /// the finally block skips the delete and the item's memory is not freed here. The delete runs
  /// only if the try body was left by an exception.
  /// </summary>
  internal static unsafe void PtrVectorItem_Destroy(im* pObject) {
    im* _This = pObject;
    bool _Throw = false;
    try {
      if (pObject != null) {
        pObject->m_ptr = null;
      }
      _Throw = true;
    } finally {
      if (!_Throw) {
        delete((void*)_This, (void*)pObject);
      }
    }
  }

  /// <summary>
  /// Clears m_ptr before SmartPtr_Assign so the assignment starts from an empty pointer instead of
  /// uninitialized storage. The constructed smartPtr is returned for chaining.
  /// </summary>
  internal static unsafe OdDbObjectReactorPtr* SmartPtr_ConstructFromRxObject(OdDbObjectReactorPtr* smartPtr, OdRxObject* pObject) {
    smartPtr->m_ptr = null;
    SmartPtr_Assign(smartPtr, pObject);
    return smartPtr;
  }

  /// <summary>
  /// Runs the OdRxObject base teardown on the reactor through a pointer cast.
  /// </summary>
  internal static unsafe void DbObjectReactor_Destroy(OdDbObjectReactor* reactor) {
    RxObject_Destroy((OdRxObject*)reactor);
  }

  /// <summary>
  /// The reference counter sits at byte offset 16 of the reactor implementation.
  /// ObjectReactorImpl_NumRefs reads the same slot, so both have to change together if that offset
  /// changes.
  /// </summary>
  internal static unsafe void ObjectReactorImpl_AddRef(OdMgObjectReactorImpl* obj) {
    RefCounterIncrement((OdRefCounter*)((byte*)obj + 16));
  }

  internal static unsafe int ObjectReactorImpl_NumRefs(OdMgObjectReactorImpl* obj) {
    return RefCounterValue((OdRefCounter*)((byte*)obj + 16));
  }

  /// <summary>
  /// Releases the raw block with odrxFree only; no destructor runs, so any teardown has to happen
  /// before this is called.
  /// </summary>
  internal static unsafe void ObjectReactorImpl_Delete(void* p) {
    odrxFree(p);
  }

  /// <summary>
  /// Same construction as SmartPtr_ConstructFromRxObject, but the object is taken from the pointer
  /// held inside the base smart pointer. Only that pointer value is passed on.
  /// </summary>
  internal static unsafe OdDbDwgFilerPtr* SmartPtr_ConstructFromBaseObjectPtr(OdDbDwgFilerPtr* smartPtr, OdBaseObjectPtr* pObject) {
    smartPtr->m_pPtr = null;
    SmartPtr_AssignFromBasePtr(smartPtr, pObject->m_pPtr);
    return smartPtr;
  }

  /// <summary>
  /// Both filer teardowns here forward to the OdRxObject base teardown through a pointer cast.
  /// </summary>
  internal static unsafe void DbFiler_Destroy(OdDbFiler* filer) {
    RxObject_Destroy((OdRxObject*)filer);
  }

  internal static unsafe void DbDwgFiler_Destroy(OdDbDwgFiler* filer) {
    RxObject_Destroy((OdRxObject*)filer);
  }

  /// <summary>
  /// Every DwgFiler callback starts the same way: the 64-bit value at byte offset 8 of the native
  /// filer is turned into a GCHandle, and its target is used as the managed DwgFiler that does the
  /// work. A zero value makes the GCHandle cast throw InvalidOperationException, and a target of
  /// another type makes the DwgFiler cast throw InvalidCastException. Here the managed filer type
  /// is returned through a plain numeric cast, so both enums need matching values.
  /// </summary>
  internal static unsafe OdDbFiler.FilerType DwgFilerFilerType(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (OdDbFiler.FilerType)((Teigha.DatabaseServices.DwgFiler)owner.Target).FilerType;
  }

  /// <summary>
  /// The offset is passed on unchanged and the native seek type is passed as its integer value, so
  /// the managed Seek receives the same numbers.
  /// </summary>
  internal static unsafe void DwgFilerSeekOffset(Teigha.DatabaseServices.OdMgDwgFiler* filer, int offset, OdDb.FilerSeekType seekType) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).Seek(offset, (int)seekType);
  }

  /// <summary>
  /// The managed position is narrowed to uint. In the default unchecked context, a position above
  /// uint.MaxValue keeps only its low 32 bits; for example, 4294967296 becomes 0. The DXF
  /// counterpart returns ulong instead.
  /// </summary>
  internal static unsafe uint DwgFilerPosition(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (uint)((Teigha.DatabaseServices.DwgFiler)owner.Target).Position;
  }

  /// <summary>
  /// The managed bool is marshalled back as a single byte.
  /// </summary>
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool DwgFilerReadBoolean(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadBoolean();
  }

  /// <summary>
  /// Allocates a managed array of numBytes bytes, lets the managed filer fill it, then copies the
  /// array into buffer, which needs room for numBytes bytes. With numBytes of 0 the array is empty
  /// and the copy is skipped, so buffer is not written. If ReadBytes throws, the copy never happens
  /// and buffer is left unchanged.
  /// </summary>
  internal static unsafe void DwgFilerReadBytes(Teigha.DatabaseServices.OdMgDwgFiler* filer, void* buffer, uint numBytes) {
    nint ownerPtr;
    byte[] bytes = new byte[numBytes];
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadBytes(bytes);
    if (numBytes != 0u) {
      System.Runtime.InteropServices.Marshal.Copy(bytes, 0, new System.IntPtr(buffer), bytes.Length);
    }
  }

  /// <summary>
  /// The unsigned byte is reinterpreted as signed; for example, 200 becomes -56. DwgFilerWriteInt8
  /// casts back, so values round-trip.
  /// </summary>
  internal static unsafe sbyte DwgFilerReadInt8(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (sbyte)((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadByte();
  }

  internal static unsafe byte DwgFilerReadUInt8(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadByte();
  }

  /// <summary>
  /// Each fixed-size reader from here on returns the managed value unchanged, with no conversion on
  /// this side.
  /// </summary>
  internal static unsafe short DwgFilerReadInt16(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadInt16();
  }

  internal static unsafe int DwgFilerReadInt32(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadInt32();
  }

  internal static unsafe long DwgFilerReadInt64(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadInt64();
  }

  internal static unsafe double DwgFilerReadDouble(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadDouble();
  }

  /// <summary>
  /// The managed address value becomes a native pointer directly. It pairs with
  /// DwgFilerWriteAddress, which writes the pointer value itself rather than the data it points to.
  /// </summary>
  internal static unsafe void* DwgFilerReadAddress(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (void*)((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadAddress();
  }

  /// <summary>
  /// The 64-bit handle value is stored into the first eight bytes of the caller-supplied result,
  /// which is returned so the caller gets its own storage back.
  /// </summary>
  internal static unsafe OdDbHandle* DwgFilerReadHandle(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbHandle* result) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    Teigha.DatabaseServices.Handle handle;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    handle = ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadHandle();
    *(long*)result = handle.m_Value;
    return result;
  }

  /// <summary>
  /// The managed id's m_id is written as a 64-bit value into the caller's result. The four id
  /// readers differ only in which managed read method they call.
  /// </summary>
  internal static unsafe OdDbObjectId* DwgFilerReadSoftOwnershipId(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* result) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    Teigha.DatabaseServices.ObjectId objectId;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    objectId = ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadSoftOwnershipId();
    *(long*)result = (long)objectId.m_id;
    return result;
  }

  internal static unsafe OdDbObjectId* DwgFilerReadHardOwnershipId(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* result) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    Teigha.DatabaseServices.ObjectId objectId;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    objectId = ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadHardOwnershipId();
    *(long*)result = (long)objectId.m_id;
    return result;
  }

  internal static unsafe OdDbObjectId* DwgFilerReadHardPointerId(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* result) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    Teigha.DatabaseServices.ObjectId objectId;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    objectId = ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadHardPointerId();
    *(long*)result = (long)objectId.m_id;
    return result;
  }

  internal static unsafe OdDbObjectId* DwgFilerReadSoftPointerId(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* result) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    Teigha.DatabaseServices.ObjectId objectId;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    objectId = ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadSoftPointerId();
    *(long*)result = (long)objectId.m_id;
    return result;
  }

  /// <summary>
  /// The value arrives from native code as a single byte, per the U1 marshalling.
  /// </summary>
  internal static unsafe void DwgFilerWriteBoolean(Teigha.DatabaseServices.OdMgDwgFiler* filer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteBoolean(value);
  }

  /// <summary>
  /// Copies numBytes bytes from the native buffer into a new managed array one at a time, counting
  /// remaining down while index goes up. For numBytes of 3, bytes 0, 1 and 2 are copied and
  /// remaining goes 3, 2, 1, 0. With numBytes of 0 the loop is skipped, buffer is not read, and an
  /// empty array is written.
  /// </summary>
  internal static unsafe void DwgFilerWriteBytes(Teigha.DatabaseServices.OdMgDwgFiler* filer, void* buffer, uint numBytes) {
    uint index;
    uint remaining;
    byte[] bytes = new byte[numBytes];
    index = 0u;
    remaining = numBytes;
    if (numBytes != 0u) {
      do {
        bytes[index] = ((byte*)buffer)[index];
        --remaining;
        ++index;
      } while (remaining != 0u);
    }
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteBytes(bytes);
  }

  /// <summary>
  /// The signed value is reinterpreted as a byte without a range check; for example, -1 is written
  /// as 255.
  /// </summary>
  internal static unsafe void DwgFilerWriteInt8(Teigha.DatabaseServices.OdMgDwgFiler* filer, sbyte value) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteByte((byte)value);
  }

  internal static unsafe void DwgFilerWriteUInt8(Teigha.DatabaseServices.OdMgDwgFiler* filer, byte value) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteByte(value);
  }

  internal static unsafe void DwgFilerWriteInt16(Teigha.DatabaseServices.OdMgDwgFiler* filer, short value) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteInt16(value);
  }

  internal static unsafe void DwgFilerWriteInt32(Teigha.DatabaseServices.OdMgDwgFiler* filer, int value) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteInt32(value);
  }

  internal static unsafe void DwgFilerWriteInt64(Teigha.DatabaseServices.OdMgDwgFiler* filer, long value) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteInt64(value);
  }

  /// <summary>
  /// Only the pointer value is wrapped and written, not the memory it points to.
  /// </summary>
  internal static unsafe void DwgFilerWriteAddress(Teigha.DatabaseServices.OdMgDwgFiler* filer, void* value) {
    nint ownerPtr;
    nint address = new System.IntPtr(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteAddress(address);
  }

  internal static unsafe void DwgFilerWriteDouble(Teigha.DatabaseServices.OdMgDwgFiler* filer, double value) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteDouble(value);
  }

  /// <summary>
  /// The native handle is wrapped before the managed filer is fetched. The four id writers that
  /// follow use the same order with ObjectId.
  /// </summary>
  internal static unsafe void DwgFilerWriteHandle(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbHandle* value) {
    nint ownerPtr;
    Teigha.DatabaseServices.Handle handle = new Teigha.DatabaseServices.Handle(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteHandle(handle);
  }

  internal static unsafe void DwgFilerWriteSoftOwnershipId(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* value) {
    nint ownerPtr;
    Teigha.DatabaseServices.ObjectId objectId = new Teigha.DatabaseServices.ObjectId(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteSoftOwnershipId(objectId);
  }

  internal static unsafe void DwgFilerWriteHardOwnershipId(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* value) {
    nint ownerPtr;
    Teigha.DatabaseServices.ObjectId objectId = new Teigha.DatabaseServices.ObjectId(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteHardOwnershipId(objectId);
  }

  internal static unsafe void DwgFilerWriteSoftPointerId(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* value) {
    nint ownerPtr;
    Teigha.DatabaseServices.ObjectId objectId = new Teigha.DatabaseServices.ObjectId(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteSoftPointerId(objectId);
  }

  internal static unsafe void DwgFilerWriteHardPointerId(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* value) {
    nint ownerPtr;
    Teigha.DatabaseServices.ObjectId objectId = new Teigha.DatabaseServices.ObjectId(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteHardPointerId(objectId);
  }

  /// <summary>
  /// The first two doubles of the native point are read as x and y. The 3D point and vector writers
  /// instead pass the native pointer to the managed constructor.
  /// </summary>
  internal static unsafe void DwgFilerWritePoint2d(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdGePoint2d* value) {
    nint ownerPtr;
    Teigha.Geometry.Point2d point = new Teigha.Geometry.Point2d(((double*)value)[0], ((double*)value)[1]);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WritePoint2d(point);
  }

  internal static unsafe void DwgFilerWritePoint3d(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdGePoint3d* value) {
    nint ownerPtr;
    Teigha.Geometry.Point3d point = new Teigha.Geometry.Point3d(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WritePoint3d(point);
  }

  internal static unsafe void DwgFilerWriteVector2d(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdGeVector2d* value) {
    nint ownerPtr;
    Teigha.Geometry.Vector2d vector = new Teigha.Geometry.Vector2d(((double*)value)[0], ((double*)value)[1]);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteVector2d(vector);
  }

  internal static unsafe void DwgFilerWriteVector3d(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdGeVector3d* value) {
    nint ownerPtr;
    Teigha.Geometry.Vector3d vector = new Teigha.Geometry.Vector3d(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteVector3d(vector);
  }

  /// <summary>
  /// The three scale factors are read as three consecutive doubles from the start of the native
  /// struct.
  /// </summary>
  internal static unsafe void DwgFilerWriteScale3d(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdGeScale3d* value) {
    nint ownerPtr;
    Teigha.Geometry.Scale3d scale = new Teigha.Geometry.Scale3d(((double*)value)[0], ((double*)value)[1], ((double*)value)[2]);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteScale3d(scale);
  }

  /// <summary>
  /// The managed status is cast to OdResult by number, so the status codes on both sides have to
  /// share values.
  /// </summary>
  internal static unsafe OdResult DwgFilerFilerStatus(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (OdResult)((Teigha.DatabaseServices.DwgFiler)owner.Target).FilerStatus;
  }

  internal static unsafe void DwgFilerResetFilerStatus(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).ResetFilerStatus();
  }

  /// <summary>
  /// The managed version is split: the major part is returned, and the minor part is written to
  /// pMaintReleaseVer. That pointer may be null when the caller does not need the minor part.
  /// </summary>
  internal static unsafe OdDb.DwgVersion DwgFilerDwgVersion(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDb.MaintReleaseVer* pMaintReleaseVer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    Teigha.DatabaseServices.FullDwgVersion dwgVersion;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    dwgVersion = ((Teigha.DatabaseServices.DwgFiler)owner.Target).DwgVersion;
    if (pMaintReleaseVer != null) {
      *pMaintReleaseVer = (OdDb.MaintReleaseVer)dwgVersion.MinorVersion;
    }
    return (OdDb.DwgVersion)dwgVersion.MajorVersion;
  }

  /// <summary>
  /// A filer without a database yields a null native pointer. Otherwise the native database behind
  /// the managed wrapper is returned, with no reference added here.
  /// </summary>
  internal static unsafe OdDbDatabase* DwgFilerDatabase(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    Teigha.DatabaseServices.Database database;
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    database = ((Teigha.DatabaseServices.DwgFiler)owner.Target).Database;
    if (database != null) {
      return (OdDbDatabase*)(void*)database.UnmanagedObject;
    }
    return null;
  }

  /// <summary>
  /// The DWG filer implementation keeps its reference counter at byte offset 8, unlike the object
  /// reactor's offset 16. DwgFilerNumRefs reads the same slot.
  /// </summary>
  internal static unsafe void DwgFilerAddRef(OdMgDwgFilerImpl* obj) {
    RefCounterIncrement((OdRefCounter*)((byte*)obj + 8));
  }

  internal static unsafe int DwgFilerNumRefs(OdMgDwgFilerImpl* obj) {
    return RefCounterValue((OdRefCounter*)((byte*)obj + 8));
  }

  /// <summary>
  /// Raw release with odrxFree; no destructor is run.
  /// </summary>
  internal static unsafe void DwgFilerFree(void* p) {
    odrxFree(p);
  }

  /// <summary>
  /// The implementation pointer is handed to MgDwgFiler_Destroy as an OdMgDwgFiler pointer at the
  /// same address.
  /// </summary>
  internal static unsafe void DwgFilerDelete(OdMgDwgFilerImpl* obj) {
    MgDwgFiler_Destroy((Teigha.DatabaseServices.OdMgDwgFiler*)obj);
  }

  internal static unsafe void DbDxfFiler_Destroy(OdDbDxfFiler* filer) {
    RxObject_Destroy((OdRxObject*)filer);
  }

  /// <summary>
  /// The DXF callbacks use the same 64-bit GCHandle slot at byte offset 8 as the DWG ones, but
  /// resolve it to a managed DxfFiler; a target of another type fails the cast.
  /// </summary>
  internal static unsafe OdDbFiler.FilerType DxfFilerFilerType(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (OdDbFiler.FilerType)((Teigha.DatabaseServices.DxfFiler)owner.Target).FilerType;
  }

  internal static unsafe void DxfFilerSeekOffset(Teigha.DatabaseServices.OdMgDxfFiler* filer, int offset, OdDb.FilerSeekType seekType) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DxfFiler)owner.Target).Seek(offset, (int)seekType);
  }

  /// <summary>
  /// Positions are returned as ulong rather than narrowed to 32 bits as in DwgFilerPosition.
  /// </summary>
  internal static unsafe ulong DxfFilerPosition(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (ulong)((Teigha.DatabaseServices.DxfFiler)owner.Target).Position;
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool DxfFilerReadBoolean(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadBoolean();
  }

  /// <summary>
  /// Same signed reinterpretation as the DWG reader; for example, 255 becomes -1.
  /// </summary>
  internal static unsafe sbyte DxfFilerReadInt8(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (sbyte)((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadByte();
  }

  internal static unsafe byte DxfFilerReadUInt8(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadByte();
  }

  internal static unsafe ushort DxfFilerReadUInt16(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadUInt16();
  }

  internal static unsafe short DxfFilerReadInt16(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadInt16();
  }

  internal static unsafe uint DxfFilerReadUInt32(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadUInt32();
  }

  internal static unsafe int DxfFilerReadInt32(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadInt32();
  }

  internal static unsafe ulong DxfFilerReadUInt64(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadUInt64();
  }

  internal static unsafe long DxfFilerReadInt64(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadInt64();
  }

  internal static unsafe double DxfFilerReadDouble(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadDouble();
  }

  /// <summary>
  /// The angle is returned exactly as the managed filer reports it, with no conversion here.
  /// </summary>
  internal static unsafe double DxfFilerReadAngle(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadAngle();
  }

  /// <summary>
  /// Same storage rule as the DWG handle reader: the 64-bit value fills the caller's result, which
  /// is returned.
  /// </summary>
  internal static unsafe OdDbHandle* DxfFilerReadHandle(Teigha.DatabaseServices.OdMgDxfFiler* filer, OdDbHandle* result) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    Teigha.DatabaseServices.Handle handle;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    handle = ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadHandle();
    *(long*)result = handle.m_Value;
    return result;
  }
}
