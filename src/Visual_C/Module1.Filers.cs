partial class Module1 {
  internal static unsafe void idp(Teigha.DatabaseServices.CUnMgdDatabaseEventImpl* impl, OdDbDatabase* pToDb) {
    nint eventOwnerPtr, databasePtr;
    nint ownerPtr = new System.IntPtr(*(int*)((byte*)impl + 16));
    System.Runtime.InteropServices.GCHandle eventOwner;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    if (((Teigha.DatabaseServices.CMgdDatabaseEventImpl)owner.Target).m_pXrefRestoreAbortedEvent != null) {
      databasePtr = new System.IntPtr((void*)pToDb);
      eventOwnerPtr = new System.IntPtr(*(int*)((byte*)impl + 16));
      eventOwner = (System.Runtime.InteropServices.GCHandle)eventOwnerPtr;
      ((Teigha.DatabaseServices.CMgdDatabaseEventImpl)eventOwner.Target).m_pXrefRestoreAbortedEvent.Invoke(new Teigha.DatabaseServices.Database(databasePtr, false), new System.EventArgs());
    }
  }

  internal static unsafe void idq(Teigha.DatabaseServices.CUnMgdDatabaseEventImpl* impl, OdDbDatabase* pToDb) {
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

  internal static unsafe void ifg() {
    _atexit_m((delegate*<void>)(&ifh));
  }

  internal static Oda.FileShareMode ifm(System.IO.FileShare fileSharing) {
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

  internal static Oda.FileShareMode ifm(Teigha.DatabaseServices.FileOpenMode fileSharing) {
    switch (fileSharing) {
    case Teigha.DatabaseServices.FileOpenMode.OpenForReadAndReadShare:
      return Oda.FileShareMode.kSharingReadOnly;

    case Teigha.DatabaseServices.FileOpenMode.OpenForReadAndWriteNoShare:
      return Oda.FileShareMode.kSharingNone;
    }
    return Oda.FileShareMode.kSharingReadWrite;
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool iga(ATL.aah* ptr, IAcadBaseDatabase* pT) {
    return ptr->m_pT != pT;
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool igc(std.aaa* left, std.aaa* _Right) {
    return left->m_pT != _Right->m_pT;
  }

  internal static unsafe void igf(std.aan* tree) {
    delete(tree->_Myhead);
  }

  internal static unsafe sbyte* igj(std.aam._Node* _Pnode) {
    return (sbyte*)_Pnode + 17;
  }

  internal static unsafe std.aam._Node** igk(std.aam._Node* _Pnode) {
    return (std.aam._Node**)_Pnode;
  }

  internal static unsafe std.aam._Node** igl(std.aam._Node* _Pnode) {
    return (std.aam._Node**)_Pnode + 1;
  }

  internal static unsafe std.aam._Node** igm(std.aam._Node* _Pnode) {
    return (std.aam._Node**)_Pnode + 2;
  }

  internal static unsafe void igo(std.aap* allocator, std.aam._Node* _Ptr, uint count) {
    delete(_Ptr);
  }

  internal static unsafe sbyte* igq(std.aam._Node* _Pnode) {
    return (sbyte*)_Pnode + 16;
  }

  internal static unsafe void igr(std.aai* tree, std.aam._Node* _Rootnode) {
    std.aam._Node* _Left = _Rootnode;
    if (_Rootnode->_Isnil == 0) {
      do {
        igr(tree, _Left->_Right);
        _Left = _Left->_Left;
        delete(_Rootnode);
        _Rootnode = _Left;
      } while (_Left->_Isnil == 0);
    }
  }

  internal static unsafe std.aam._Node** igt(std.aai* tree) {
    return &tree->_Myhead->_Parent;
  }

  internal static unsafe std.aaq* igx(std.aai* tree, std.aaq* result, OdDbObjectId* _Val) {
    igy(tree, result, ihb((std.aan*)tree, _Val), false);
    return result;
  }

  internal static unsafe void ihr(tm* vector) {
    im* _Newvec = iil(vector);
    iic(vector, iik(vector), _Newvec);
  }

  internal static unsafe void iie(im* pObject) {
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

  internal static unsafe abz* ija(abz* smartPtr, OdRxObject* pObject) {
    smartPtr->m_ptr = null;
    ijf(smartPtr, pObject);
    return smartPtr;
  }

  internal static unsafe void ijk(OdDbObjectReactor* reactor) {
    ksw((OdRxObject*)reactor);
  }

  internal static unsafe void ijl(acd* obj) {
    ksu((OdRefCounter*)((byte*)obj + 16));
  }

  internal static unsafe int ijn(acd* obj) {
    return kst((OdRefCounter*)((byte*)obj + 16));
  }

  internal static unsafe void ijq(void* p) {
    odrxFree(p);
  }

  internal static unsafe gj* iku(gj* smartPtr, OdBaseObjectPtr* pObject) {
    smartPtr->m_pPtr = null;
    gyo(smartPtr, pObject->m_pPtr);
    return smartPtr;
  }

  internal static unsafe void ilc(OdDbFiler* filer) {
    ksw((OdRxObject*)filer);
  }

  internal static unsafe void ile(OdDbDwgFiler* filer) {
    ksw((OdRxObject*)filer);
  }

  internal static unsafe OdDbFiler.FilerType ilf(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (OdDbFiler.FilerType)((Teigha.DatabaseServices.DwgFiler)owner.Target).FilerType;
  }

  internal static unsafe void ilg(Teigha.DatabaseServices.OdMgDwgFiler* filer, int offset, OdDb.FilerSeekType seekType) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).Seek(offset, (int)seekType);
  }

  internal static unsafe uint ilh(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (uint)((Teigha.DatabaseServices.DwgFiler)owner.Target).Position;
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool ili(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadBoolean();
  }

  internal static unsafe void ilk(Teigha.DatabaseServices.OdMgDwgFiler* filer, void* buffer, uint numBytes) {
    nint ownerPtr;
    byte[] bytes = new byte[numBytes];
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadBytes(bytes);
    if (numBytes != 0u) {
      System.Runtime.InteropServices.Marshal.Copy(bytes, 0, new System.IntPtr(buffer), bytes.Length);
    }
  }

  internal static unsafe sbyte ill(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (sbyte)((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadByte();
  }

  internal static unsafe byte ilm(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadByte();
  }

  internal static unsafe short iln(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadInt16();
  }

  internal static unsafe int ilo(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadInt32();
  }

  internal static unsafe long ilp(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadInt64();
  }

  internal static unsafe double ilq(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadDouble();
  }

  internal static unsafe void* ilr(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (void*)((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadAddress();
  }

  internal static unsafe OdDbHandle* ils(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbHandle* result) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    Teigha.DatabaseServices.Handle handle;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    handle = ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadHandle();
    *(long*)result = handle.m_Value;
    return result;
  }

  internal static unsafe OdDbObjectId* ilt(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* result) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    Teigha.DatabaseServices.ObjectId objectId;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    objectId = ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadSoftOwnershipId();
    *(long*)result = (long)objectId.m_id;
    return result;
  }

  internal static unsafe OdDbObjectId* ilu(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* result) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    Teigha.DatabaseServices.ObjectId objectId;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    objectId = ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadHardOwnershipId();
    *(long*)result = (long)objectId.m_id;
    return result;
  }

  internal static unsafe OdDbObjectId* ilv(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* result) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    Teigha.DatabaseServices.ObjectId objectId;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    objectId = ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadHardPointerId();
    *(long*)result = (long)objectId.m_id;
    return result;
  }

  internal static unsafe OdDbObjectId* ilw(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* result) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    Teigha.DatabaseServices.ObjectId objectId;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    objectId = ((Teigha.DatabaseServices.DwgFiler)owner.Target).ReadSoftPointerId();
    *(long*)result = (long)objectId.m_id;
    return result;
  }

  internal static unsafe void imc(Teigha.DatabaseServices.OdMgDwgFiler* filer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteBoolean(value);
  }

  internal static unsafe void ime(Teigha.DatabaseServices.OdMgDwgFiler* filer, void* buffer, uint numBytes) {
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

  internal static unsafe void imf(Teigha.DatabaseServices.OdMgDwgFiler* filer, sbyte value) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteByte((byte)value);
  }

  internal static unsafe void img(Teigha.DatabaseServices.OdMgDwgFiler* filer, byte value) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteByte(value);
  }

  internal static unsafe void imh(Teigha.DatabaseServices.OdMgDwgFiler* filer, short value) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteInt16(value);
  }

  internal static unsafe void imi(Teigha.DatabaseServices.OdMgDwgFiler* filer, int value) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteInt32(value);
  }

  internal static unsafe void imj(Teigha.DatabaseServices.OdMgDwgFiler* filer, long value) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteInt64(value);
  }

  internal static unsafe void imk(Teigha.DatabaseServices.OdMgDwgFiler* filer, void* value) {
    nint ownerPtr;
    nint address = new System.IntPtr(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteAddress(address);
  }

  internal static unsafe void iml(Teigha.DatabaseServices.OdMgDwgFiler* filer, double value) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteDouble(value);
  }

  internal static unsafe void imm(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbHandle* value) {
    nint ownerPtr;
    Teigha.DatabaseServices.Handle handle = new Teigha.DatabaseServices.Handle(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteHandle(handle);
  }

  internal static unsafe void imn(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* value) {
    nint ownerPtr;
    Teigha.DatabaseServices.ObjectId objectId = new Teigha.DatabaseServices.ObjectId(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteSoftOwnershipId(objectId);
  }

  internal static unsafe void imo(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* value) {
    nint ownerPtr;
    Teigha.DatabaseServices.ObjectId objectId = new Teigha.DatabaseServices.ObjectId(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteHardOwnershipId(objectId);
  }

  internal static unsafe void imq(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* value) {
    nint ownerPtr;
    Teigha.DatabaseServices.ObjectId objectId = new Teigha.DatabaseServices.ObjectId(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteSoftPointerId(objectId);
  }

  internal static unsafe void imr(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDbObjectId* value) {
    nint ownerPtr;
    Teigha.DatabaseServices.ObjectId objectId = new Teigha.DatabaseServices.ObjectId(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteHardPointerId(objectId);
  }

  internal static unsafe void ims(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdGePoint2d* value) {
    nint ownerPtr;
    Teigha.Geometry.Point2d point = new Teigha.Geometry.Point2d(((double*)value)[0], ((double*)value)[1]);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WritePoint2d(point);
  }

  internal static unsafe void imt(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdGePoint3d* value) {
    nint ownerPtr;
    Teigha.Geometry.Point3d point = new Teigha.Geometry.Point3d(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WritePoint3d(point);
  }

  internal static unsafe void imu(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdGeVector2d* value) {
    nint ownerPtr;
    Teigha.Geometry.Vector2d vector = new Teigha.Geometry.Vector2d(((double*)value)[0], ((double*)value)[1]);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteVector2d(vector);
  }

  internal static unsafe void imv(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdGeVector3d* value) {
    nint ownerPtr;
    Teigha.Geometry.Vector3d vector = new Teigha.Geometry.Vector3d(value);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteVector3d(vector);
  }

  internal static unsafe void imw(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdGeScale3d* value) {
    nint ownerPtr;
    Teigha.Geometry.Scale3d scale = new Teigha.Geometry.Scale3d(((double*)value)[0], ((double*)value)[1], ((double*)value)[2]);
    ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).WriteScale3d(scale);
  }

  internal static unsafe OdResult imx(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (OdResult)((Teigha.DatabaseServices.DwgFiler)owner.Target).FilerStatus;
  }

  internal static unsafe void imy(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DwgFiler)owner.Target).ResetFilerStatus();
  }

  internal static unsafe OdDb.DwgVersion imz(Teigha.DatabaseServices.OdMgDwgFiler* filer, OdDb.MaintReleaseVer* pMaintReleaseVer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    Teigha.DatabaseServices.FullDwgVersion dwgVersion;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    dwgVersion = ((Teigha.DatabaseServices.DwgFiler)owner.Target).DwgVersion;
    if (pMaintReleaseVer != null) {
      *pMaintReleaseVer = (OdDb.MaintReleaseVer)dwgVersion.MinorVersion;
    }
    return (OdDb.DwgVersion)dwgVersion.MajorVersion;
  }

  internal static unsafe OdDbDatabase* ina(Teigha.DatabaseServices.OdMgDwgFiler* filer) {
    Teigha.DatabaseServices.Database database;
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    database = ((Teigha.DatabaseServices.DwgFiler)owner.Target).Database;
    if (database != null) {
      return (OdDbDatabase*)(void*)database.UnmanagedObject;
    }
    return null;
  }

  internal static unsafe void inb(acn* obj) {
    ksu((OdRefCounter*)((byte*)obj + 8));
  }

  internal static unsafe int ind(acn* obj) {
    return kst((OdRefCounter*)((byte*)obj + 8));
  }

  internal static unsafe void inh(void* p) {
    odrxFree(p);
  }

  internal static unsafe void inl(acn* obj) {
    ink((Teigha.DatabaseServices.OdMgDwgFiler*)obj);
  }

  internal static unsafe void ino(OdDbDxfFiler* filer) {
    ksw((OdRxObject*)filer);
  }

  internal static unsafe OdDbFiler.FilerType inp(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (OdDbFiler.FilerType)((Teigha.DatabaseServices.DxfFiler)owner.Target).FilerType;
  }

  internal static unsafe void inq(Teigha.DatabaseServices.OdMgDxfFiler* filer, int offset, OdDb.FilerSeekType seekType) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    ((Teigha.DatabaseServices.DxfFiler)owner.Target).Seek(offset, (int)seekType);
  }

  internal static unsafe ulong inr(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (ulong)((Teigha.DatabaseServices.DxfFiler)owner.Target).Position;
  }

  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  internal static unsafe bool ins(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadBoolean();
  }

  internal static unsafe sbyte inx(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return (sbyte)((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadByte();
  }

  internal static unsafe byte iny(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadByte();
  }

  internal static unsafe ushort inz(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadUInt16();
  }

  internal static unsafe short ioa(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadInt16();
  }

  internal static unsafe uint iob(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadUInt32();
  }

  internal static unsafe int ioc(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadInt32();
  }

  internal static unsafe ulong iod(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadUInt64();
  }

  internal static unsafe long ioe(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadInt64();
  }

  internal static unsafe double iof(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadDouble();
  }

  internal static unsafe double iog(Teigha.DatabaseServices.OdMgDxfFiler* filer) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    return ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadAngle();
  }

  internal static unsafe OdDbHandle* ioh(Teigha.DatabaseServices.OdMgDxfFiler* filer, OdDbHandle* result) {
    nint ownerPtr = new System.IntPtr(*(long*)((byte*)filer + 8));
    Teigha.DatabaseServices.Handle handle;
    System.Runtime.InteropServices.GCHandle owner = (System.Runtime.InteropServices.GCHandle)ownerPtr;
    handle = ((Teigha.DatabaseServices.DxfFiler)owner.Target).ReadHandle();
    *(long*)result = handle.m_Value;
    return result;
  }
}
