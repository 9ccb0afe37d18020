/*
 * Bridges native drawing-library objects to managed code by reading and writing their fields at
 * fixed byte offsets. The file-buffer methods share one layout: an OS handle at +12 (-1 when
 * closed), a name string at +16, a share mode at +20 and a flush flag at +24. The read variant
 * adds a memory mapping, and the write variant adds an 8192-byte pending-write buffer at +28 with
 * its byte count at +8224. The device and reactor methods each read a GCHandle at +8 that leads
 * back to a managed Device or GsModule, and every call is forwarded to that object. The rest are
 * reference-count, destroy and free wrappers plus small color, transparency and page-parameter
 * helpers.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Diagnostics;

internal partial class Module1
{
    /// <summary>
    /// Reads the 32-bit options word at byte 4 of the record and returns it reinterpreted as
    /// unsigned, so a negative stored value comes back as a large number.
    /// </summary>
    unsafe internal static uint ExUndoControllerRecord_GetOptions(ExUndoControllerRecord* record)
    {
        return (uint)(*((int*)((byte*)record + 4)));
    }


    /// <summary>
    /// Empties the record list embedded at +8 and then zeroes the integer at +20.
    /// </summary>
    unsafe internal static void ExUndoController_ClearData(ExUndoController* controller)
    {
        UndoControllerRecords_Clear(((std.UndoRecordList*)((byte*)controller + 8)));
        *((int*)((byte*)controller + 20)) = 0;
    }


    /// <summary>
    /// Each Impl type keeps its reference counter at its own offset: 8 for records, 12 for
    /// iterators, 4 for file buffers, 16 for the crypt object, and 12 for devices and reactors. The
    /// AddRef and NumRefs methods of one type must use the same offset.
    /// </summary>
    unsafe internal static void UndoControllerRecordImpl_AddRef(ExUndoControllerRecordImpl* obj)
    {
        RefCounterIncrement(((OdRefCounter*)((byte*)obj + 8)));
    }


    /// <summary>
    /// Returns the current value of the same counter that UndoControllerRecordImpl_AddRef
    /// increments.
    /// </summary>
    unsafe internal static int UndoControllerRecordImpl_NumRefs(ExUndoControllerRecordImpl* obj)
    {
        return RefCounterValue(((OdRefCounter*)((byte*)obj + 8)));
    }


    /// <summary>
    /// Iterator objects keep their counter at +12, four bytes further on than records.
    /// </summary>
    unsafe internal static void UndoControllerIteratorImpl_AddRef(ExUndoControllerIteratorImpl* obj)
    {
        RefCounterIncrement(((OdRefCounter*)((byte*)obj + 12)));
    }


    unsafe internal static int UndoControllerIteratorImpl_NumRefs(ExUndoControllerIteratorImpl* obj)
    {
        return RefCounterValue(((OdRefCounter*)((byte*)obj + 12)));
    }


    /// <summary>
    /// Hands the block to odrxFree; the Free helpers take untyped pointers, so any Impl block can
    /// be passed.
    /// </summary>
    unsafe internal static void UndoControllerRecordImpl_Free(void* p)
    {
        odrxFree(p);
    }


    unsafe internal static void UndoControllerIteratorImpl_Free(void* p)
    {
        odrxFree(p);
    }


    /// <summary>
    /// Each Destroy wrapper here reinterprets its argument as the base object type and runs the
    /// base destructor on it.
    /// </summary>
    unsafe internal static void ExUndoControllerRecord_Destroy(ExUndoControllerRecord* record)
    {
        RxObject_Destroy(((OdRxObject*)record));
    }


    unsafe internal static void ExUndoControllerIterator_Destroy(ExUndoControllerIterator* iterator)
    {
        RxObject_Destroy(((OdRxObject*)iterator));
    }


    unsafe internal static void UndoControllerRecordImpl_Destroy(ExUndoControllerRecordImpl* obj)
    {
        RxObject_Destroy(((OdRxObject*)obj));
    }


    unsafe internal static void DbUndoControllerRecord_Destroy(OdDbUndoControllerRecord* record)
    {
        RxObject_Destroy(((OdRxObject*)record));
    }


    unsafe internal static void UndoControllerIteratorImpl_Destroy(ExUndoControllerIteratorImpl* obj)
    {
        RxObject_Destroy(((OdRxObject*)obj));
    }


    /// <summary>
    /// Copy-constructs a byte array in place at _Pdest by sharing the source's buffer. The first
    /// int of _Src is copied into _Pdest, and the reference counter 16 bytes below that value is
    /// incremented, so both arrays count as owners of one buffer. A null _Pdest does nothing. The
    /// flag stays false only if an exception escapes before it is set, and in that case the finally
    /// block releases the destination memory.
    /// </summary>
    unsafe internal static void ByteArrayAllocator_Construct(std.OdUInt8ArrayAllocator* _Alval, OdUInt8Array* _Pdest, OdUInt8Array* _Src)
    {
        int value = 0;
        OdUInt8Array* destination;
        void* memory = _Pdest;
        destination = _Pdest;
        bool flag = false;

        try
        {
            if (_Pdest == null)
            {
                flag = true;
            }
            else
            {
                value = *((int*)_Src);
                *((int*)_Pdest) = value;
                // The stored int is treated as an address, and the counter sits 16 bytes below it:
                // a stored value of 1000 increments the counter at 984.
                RefCounterIncrement((value - 16));
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(destination, memory);
            }
        }
    }


    /// <summary>
    /// Returns the share mode kept at +20, which every Close method resets to 0.
    /// </summary>
    unsafe internal static uint BaseFileBuf_GetShareMode(OdBaseFileBuf* fileBuf)
    {
        return (uint)(*((int*)((byte*)fileBuf + 20)));
    }


    unsafe internal static void FileBufImpl_Destroy(OdStreamBufImpl* obj)
    {
        RxObject_Destroy(((OdRxObject*)obj));
    }


    unsafe internal static void Error_FileException_Destroy(OdError_FileException* error)
    {
        Error_Destroy(((OdError*)error));
    }


    /// <summary>
    /// The handle is closed only when it is not the -1 marker (4294967295 as unsigned), and it is
    /// set back to -1 afterwards. A second call therefore skips the OS calls and only resets the
    /// name and flags.
    /// </summary>
    unsafe internal static void BaseFileBuf_Close(OdBaseFileBuf* fileBuf)
    {
        uint handle = *((uint*)((byte*)fileBuf + 12));
        if ((handle != 4294967295u))
        {
            // OS-cached data is flushed to disk only when the byte at +24 is nonzero, and this
            // happens before CloseHandle while the handle is still open.
            if (*((byte*)((byte*)fileBuf + 24)) != 0)
            {
                FlushFileBuffers(handle);
            }
            CloseHandle((*((int*)((byte*)fileBuf + 12))));
            *((int*)((byte*)fileBuf + 12)) = -1;
        }
        // Destroys the name string, zeroes the share mode and clears the flag bytes at +24 and +8,
        // so the object reads as closed.
        String_Destroy(((OdString*)((byte*)fileBuf + 16)));
        *((int*)((byte*)fileBuf + 20)) = 0;
        *((sbyte*)((byte*)fileBuf + 24)) = 0;
        *((sbyte*)((byte*)fileBuf + 8)) = 0;
    }


    /// <summary>
    /// GetFileSize is called without a high-word pointer, so only the low 32 bits of the size are
    /// returned.
    /// </summary>
    unsafe internal static ulong BaseFileBuf_Length(OdBaseFileBuf* fileBuf)
    {
        return GetFileSize((*((int*)((byte*)fileBuf + 12))), 0);
    }


    /// <summary>
    /// SetFilePointer with distance 0 and method 1 (relative to the current position) moves nothing
    /// and returns the current position.
    /// </summary>
    unsafe internal static ulong BaseFileBuf_Tell(OdBaseFileBuf* fileBuf)
    {
        return SetFilePointer((*((int*)((byte*)fileBuf + 12))), 0, 0, ((uint)(1)));
    }


    /// <summary>
    /// Reports end of file only when the current position equals the file size. A position past the
    /// end, after a seek beyond it, returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool BaseFileBuf_IsEof(OdBaseFileBuf* fileBuf)
    {
        return GetFileSize((*((int*)((byte*)fileBuf + 12))), 0) == SetFilePointer((*((int*)((byte*)fileBuf + 12))), 0, 0, ((uint)(1)));
    }


    /// <summary>
    /// Tears down in order: unmaps the view at +32, closes the mapping handle at +28, zeroes the
    /// mapped length (+40) and mapped position (+48), then does the same handle close and reset as
    /// BaseFileBuf_Close. Each resource is checked against its empty marker (0 for the view, -1 for
    /// the handles), so a second Close skips the OS calls.
    /// </summary>
    unsafe internal static void RdFileBuf_Close(OdRdFileBuf* fileBuf)
    {
        uint mapping;
        uint mapView = *((uint*)((byte*)fileBuf + 32));

        if ((mapView != 0u))
        {
            UnmapViewOfFile(mapView);
            *((int*)((byte*)fileBuf + 32)) = 0;
        }
        mapping = *((uint*)((byte*)fileBuf + 28));
        if ((mapping != 4294967295u))
        {
            CloseHandle(mapping);
            *((int*)((byte*)fileBuf + 28)) = -1;
        }
        *((long*)((byte*)fileBuf + 40)) = 0;
        *((long*)((byte*)fileBuf + 48)) = 0;
        uint handle = *((uint*)((byte*)fileBuf + 12));
        if ((handle != 4294967295u))
        {
            if (*((byte*)((byte*)fileBuf + 24)) != 0)
            {
                FlushFileBuffers(handle);
            }
            CloseHandle((*((int*)((byte*)fileBuf + 12))));
            *((int*)((byte*)fileBuf + 12)) = -1;
        }
        String_Destroy(((OdString*)((byte*)fileBuf + 16)));
        *((int*)((byte*)fileBuf + 20)) = 0;
        *((sbyte*)((byte*)fileBuf + 24)) = 0;
        *((sbyte*)((byte*)fileBuf + 8)) = 0;
    }


    /// <summary>
    /// When a view is mapped (+32 nonzero), the length is the value stored at +40; otherwise the OS
    /// is asked. Once RdFileBuf_Close has zeroed +32, the OS path is taken.
    /// </summary>
    unsafe internal static ulong RdFileBuf_Length(OdRdFileBuf* fileBuf)
    {
        bool mapped = ((*((int*)((byte*)fileBuf + 32))) != ((int)(0)));
        return ((ulong)((mapped ? *((long*)((byte*)fileBuf + 40)) : GetFileSize((*((int*)((byte*)fileBuf + 12))), 0))));
    }


    /// <summary>
    /// Uses the position kept at +48 while a view is mapped and the OS file pointer otherwise,
    /// applying the same mapped test as RdFileBuf_Length.
    /// </summary>
    unsafe internal static ulong RdFileBuf_Tell(OdRdFileBuf* fileBuf)
    {
        bool mapped = ((*((int*)((byte*)fileBuf + 32))) != ((int)(0)));

        if (!mapped)
        {
            return SetFilePointer((*((int*)((byte*)fileBuf + 12))), 0, 0, ((uint)(1)));
        }
        return ((ulong)((*((long*)((byte*)fileBuf + 48)))));
    }


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool RdFileBuf_IsEof(OdRdFileBuf* fileBuf)
    {
        bool mapped = ((*((int*)((byte*)fileBuf + 32))) != ((int)(0)));

        if (!mapped)
        {
            bool atEnd = GetFileSize((*((int*)((byte*)fileBuf + 12))), 0) == SetFilePointer((*((int*)((byte*)fileBuf + 12))), 0, 0, ((uint)(1)));
            return atEnd;
        }
        // While mapped, end of file means the stored position equals the stored length: a length
        // of 500 with a position of 500 gives true.
        bool mappedAtEnd = (*((long*)((byte*)fileBuf + 48))) == (*((long*)((byte*)fileBuf + 40)));
        return mappedAtEnd;
    }


    /// <summary>
    /// Pending bytes are written out before seeking, so they land at the position where they were
    /// buffered rather than at the new one.
    /// </summary>
    unsafe internal static ulong WrFileBuf_Seek(OdWrFileBuf* fileBuf, long offset, OdDb.FilerSeekType seekType)
    {
        uint count = *((uint*)((byte*)fileBuf + 8224));

        if ((count != 0u))
        {
            // The buffer starts at +28 and holds count bytes; once they are written, the count is
            // reset to 0.
            BaseFileBuf_PutBytes(((OdBaseFileBuf*)fileBuf), (void*)((byte*)fileBuf + 28), count);
            *((int*)((byte*)fileBuf + 8224)) = 0;
        }
        return BaseFileBuf_Seek(((OdBaseFileBuf*)fileBuf), offset, seekType);
    }


    /// <summary>
    /// Appends one byte to the in-memory buffer. When 8192 bytes are already pending, they are
    /// first written to the file and the count reset, so the buffer never holds more than 8192
    /// bytes. Example: with a count of 8192, those bytes go out, the count becomes 0, the new byte
    /// is stored at +28 and the count becomes 1.
    /// </summary>
    unsafe internal static void WrFileBuf_PutByte(OdWrFileBuf* fileBuf, byte value)
    {
        uint count = *((uint*)((byte*)fileBuf + 8224));
        if ((count >= 8192u))
        {
            if ((count != 0u))
            {
                BaseFileBuf_PutBytes(((OdBaseFileBuf*)fileBuf), (void*)((byte*)fileBuf + 28), count);
                *((int*)((byte*)fileBuf + 8224)) = 0;
            }
        }
        // The slot address is base + 28 + current count, read again after a possible flush so that
        // it restarts at +28.
        void* target = (void*)((*((int*)((byte*)fileBuf + 8224))) + (byte*)fileBuf + 28);
        *((sbyte*)target) = ((sbyte)(value));
        *((int*)((byte*)fileBuf + 8224)) = (*((int*)((byte*)fileBuf + 8224))) + 1;
    }


    /// <summary>
    /// The logical position is the OS pointer plus the bytes still pending: an OS pointer of 4096
    /// with 10 pending gives 4106.
    /// </summary>
    unsafe internal static ulong WrFileBuf_Tell(OdWrFileBuf* fileBuf)
    {
        ulong position = SetFilePointer((*((int*)((byte*)fileBuf + 12))), 0, 0, ((uint)(1)));
        return (*((uint*)((byte*)fileBuf + 8224))) + position;
    }


    /// <summary>
    /// Pending bytes are written only when the byte at +8 is zero; when it is nonzero, they are not
    /// written here. The rest matches the base close: flush OS buffers if +24 is set, close the
    /// handle, reset it to -1, and clear the name and flags.
    /// </summary>
    unsafe internal static void WrFileBuf_Close(OdWrFileBuf* fileBuf)
    {
        if ((*((byte*)((byte*)fileBuf + 8))) == 0)
        {
            uint count = *((uint*)((byte*)fileBuf + 8224));

            if ((count != 0u))
            {
                BaseFileBuf_PutBytes(((OdBaseFileBuf*)fileBuf), (void*)((byte*)fileBuf + 28), count);
                *((int*)((byte*)fileBuf + 8224)) = 0;
            }
        }
        uint handle = *((uint*)((byte*)fileBuf + 12));

        if ((handle != 4294967295u))
        {
            if (*((byte*)((byte*)fileBuf + 24)) != 0)
            {
                FlushFileBuffers(handle);
            }
            CloseHandle((*((int*)((byte*)fileBuf + 12))));
            *((int*)((byte*)fileBuf + 12)) = -1;
        }
        String_Destroy(((OdString*)((byte*)fileBuf + 16)));
        *((int*)((byte*)fileBuf + 20)) = 0;
        *((sbyte*)((byte*)fileBuf + 24)) = 0;
        *((sbyte*)((byte*)fileBuf + 8)) = 0;
    }


    /// <summary>
    /// Pending bytes are written before reading, so a read at a position that was only buffered
    /// returns the new data and not older file content.
    /// </summary>
    unsafe internal static byte WrFileBuf_GetByte(OdWrFileBuf* fileBuf)
    {
        uint count = *((uint*)((byte*)fileBuf + 8224));

        if ((count != 0u))
        {
            BaseFileBuf_PutBytes(((OdBaseFileBuf*)fileBuf), (void*)((byte*)fileBuf + 28), count);
            *((int*)((byte*)fileBuf + 8224)) = 0;
        }
        return BaseFileBuf_GetByte(((OdBaseFileBuf*)fileBuf));
    }


    /// <summary>
    /// Same write-before-read rule as WrFileBuf_GetByte, then numBytes are read into buffer from
    /// the current OS position.
    /// </summary>
    unsafe internal static void WrFileBuf_GetBytes(OdWrFileBuf* fileBuf, void* buffer, uint numBytes)
    {
        uint count = *((uint*)((byte*)fileBuf + 8224));
        if ((count != 0u))
        {
            BaseFileBuf_PutBytes(((OdBaseFileBuf*)fileBuf), (void*)((byte*)fileBuf + 28), count);
            *((int*)((byte*)fileBuf + 8224)) = 0;
        }
        BaseFileBuf_GetBytes(((OdBaseFileBuf*)fileBuf), buffer, numBytes);
    }


    /// <summary>
    /// Writes pending bytes first, so the copied range from sourceStart to sourceEnd includes data
    /// that was still buffered.
    /// </summary>
    unsafe internal static void WrFileBuf_CopyDataTo(OdWrFileBuf* fileBuf, OdStreamBuf* pDestination, ulong sourceStart, ulong sourceEnd)
    {
        uint count = *((uint*)((byte*)fileBuf + 8224));
        if ((count != 0u))
        {
            BaseFileBuf_PutBytes(((OdBaseFileBuf*)fileBuf), (void*)((byte*)fileBuf + 28), count);
            *((int*)((byte*)fileBuf + 8224)) = 0;
        }
        BaseFileBuf_CopyDataTo(((OdBaseFileBuf*)fileBuf), pDestination, sourceStart, sourceEnd);
    }


    /// <summary>
    /// Length is the larger of the OS file size and the logical end (OS pointer plus pending
    /// count). Example: size 100, pointer 100 and 20 pending give 120. After a seek back to 10 with
    /// 5 pending, the end of 15 is below 100, so 100 is returned.
    /// </summary>
    unsafe internal static ulong WrFileBuf_Length(OdWrFileBuf* fileBuf)
    {
        ulong end;
        ulong size = GetFileSize((*((int*)((byte*)fileBuf + 12))), 0);
        ulong position = SetFilePointer((*((int*)((byte*)fileBuf + 12))), 0, 0, ((uint)(1)));
        end = (*((uint*)((byte*)fileBuf + 8224))) + position;
        if ((end <= size))
        {
            return size;
        }
        return end;
    }


    /// <summary>
    /// File-buffer implementations keep their reference counter at +4.
    /// </summary>
    unsafe internal static void FileBufImpl_AddRef(OdStreamBufImpl* obj)
    {
        RefCounterIncrement(((OdRefCounter*)((byte*)obj + 4)));
    }


    unsafe internal static int FileBufImpl_NumRefs(OdStreamBufImpl* obj)
    {
        return RefCounterValue(((OdRefCounter*)((byte*)obj + 4)));
    }


    /// <summary>
    /// Desc and IsA both return the single static WinNTCryptClass, and IsA ignores its instance, so
    /// every crypt object reports the same class.
    /// </summary>
    unsafe internal static OdRxClass* WinNTCrypt_Desc()
    {
        return WinNTCryptClass;
    }


    unsafe internal static OdRxClass* WinNTCrypt_IsA(OdWinNTCrypt* crypt)
    {
        OdRxClass* rxClass = WinNTCryptClass;
        return rxClass;
    }


    /// <summary>
    /// Passes protocol lookups unchanged to WinNTCrypt_BaseQueryX.
    /// </summary>
    unsafe internal static OdRxObject* WinNTCrypt_QueryX(OdWinNTCrypt* crypt, OdRxClass* protocolClass)
    {
        OdRxObject* result = WinNTCrypt_BaseQueryX(crypt, protocolClass);
        return result;
    }


    unsafe internal static void Crypt_Destroy(OdCrypt* crypt)
    {
        RxObject_Destroy(((OdRxObject*)crypt));
    }


    /// <summary>
    /// The crypt implementation keeps its counter at +16.
    /// </summary>
    unsafe internal static void WinNTCryptImpl_AddRef(OdWinNTCryptImpl* obj)
    {
        RefCounterIncrement(((OdRefCounter*)((byte*)obj + 16)));
    }


    unsafe internal static int WinNTCryptImpl_NumRefs(OdWinNTCryptImpl* obj)
    {
        return RefCounterValue(((OdRefCounter*)((byte*)obj + 16)));
    }


    unsafe internal static void WinNTCryptImpl_Free(void* p)
    {
        odrxFree(p);
    }


    /// <summary>
    /// Destruction goes through WinNTCrypt_Destroy rather than the generic RxObject_Destroy used by
    /// the other wrappers.
    /// </summary>
    unsafe internal static void WinNTCryptImpl_Destroy(OdWinNTCryptImpl* obj)
    {
        WinNTCrypt_Destroy(((OdWinNTCrypt*)obj));
    }


    /// <summary>
    /// Forwards to the overload that takes the raw 32-bit color value.
    /// </summary>
    unsafe internal static short CmEntityColor_ColorIndex(OdCmEntityColor* color)
    {
        return CmEntityColor_ColorIndex(((uint*)color));
    }


    /// <summary>
    /// The byte at offset 3 (the high byte on little-endian hardware) selects how the value is
    /// read. The test is true for method 192, or for method 195 when the low 16 bits, read as a
    /// signed short, equal 256. Example: 0xC3000100 gives true and 0xC3000007 gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool CmEntityColor_IsByLayer(OdCmEntityColor* color)
    {
        int result;
        byte method = *((byte*)((byte*)color + 3));
        if ((method == 192) || ((method == 195) && ((short)(*((int*)color))) == 256))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return (result != 0);
    }


    /// <summary>
    /// Same pattern as CmEntityColor_IsByLayer, but true for method 193, or for method 195 with the
    /// low 16 bits equal to 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool CmEntityColor_IsByBlock(OdCmEntityColor* color)
    {
        int result;
        byte method = *((byte*)((byte*)color + 3));
        if ((method == 193) || ((method == 195) && ((short)(*((int*)color))) == 0))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return (result != 0);
    }


    /// <summary>
    /// Same pattern, but true for method 197, or for method 195 with the low 16 bits equal to 7.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool CmEntityColor_IsForeground(OdCmEntityColor* color)
    {
        int result;
        byte method = *((byte*)((byte*)color + 3));
        if ((method == 197) || ((method == 195) && ((short)(*((int*)color))) == 7))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return (result != 0);
    }


    /// <summary>
    /// Same pattern, but true for method 200, or for method 195 with the low 16 bits equal to 257.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool CmEntityColor_IsNone(OdCmEntityColor* color)
    {
        int result;
        byte method = *((byte*)((byte*)color + 3));
        if ((method == 200) || ((method == 195) && ((short)(*((int*)color))) == 257))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return (result != 0);
    }


    /// <summary>
    /// True only when the top byte of the stored value is 2 and the low byte is 0. Example:
    /// 0x02000000 gives true, while 0x020000FF fails here and passes CmTransparency_IsSolid
    /// instead.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool CmTransparency_IsClear(OdCmTransparency* transparency)
    {
        int result;
        uint value = *((uint*)transparency);
        if ((((byte)((value >> 24))) == 2) && ((((byte)(value))) == 0))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return (result != 0);
    }


    /// <summary>
    /// Same top-byte test as CmTransparency_IsClear, but the low byte must be 255.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool CmTransparency_IsSolid(OdCmTransparency* transparency)
    {
        int result;
        uint value = *((uint*)transparency);
        if ((((byte)((value >> 24))) == 2) && ((((byte)(value))) == 255))
        {
            result = 1;
        }
        else
        {
            result = 0;
        }
        return (result != 0);
    }


    /// <summary>
    /// The native device stores at +8 a GCHandle, as a 64-bit integer, that points to the managed
    /// Device. This and the following MgDevice methods rebuild the GCHandle from that integer and
    /// forward the call. The handle must still be allocated, so none of them may run after
    /// DeviceGcroot_Destroy has freed and zeroed it.
    /// </summary>
    unsafe internal static OdGiContext* MgDevice_GetUserGiContext(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        // Returns the native object behind the managed context; if UserGiContext is null, this
        // throws NullReferenceException.
        return ((Teigha.GraphicsSystem.Device)handle.Target).UserGiContext.GetImpObj();
    }


    /// <summary>
    /// Wraps the native context through RXObject.Create; the cast throws if the wrapper created is
    /// not a Context.
    /// </summary>
    unsafe internal static void MgDevice_SetUserGiContext(Teigha.GraphicsSystem.OdMgDevice* device, OdGiContext* pUserGiContext)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).UserGiContext = ((Teigha.GraphicsInterface.Context)(Teigha.Runtime.RXObject.Create(((OdRxObject*)pUserGiContext))));
    }


    unsafe internal static void MgDevice_Invalidate(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).Invalidate();
    }


    /// <summary>
    /// The native rectangle holds left, top, right and bottom as four ints. It becomes a Rectangle
    /// with width right - left and height bottom - top; for example, 10, 20, 110, 70 gives
    /// Rectangle(10, 20, 100, 50).
    /// </summary>
    unsafe internal static void MgDevice_Invalidate(Teigha.GraphicsSystem.OdMgDevice* device, OdGsDCRect* screenRect)
    {
        int top = ((*((int*)((byte*)screenRect + 4))));
        int left = *((int*)screenRect);
        System.Drawing.Rectangle rect = new System.Drawing.Rectangle(left, top, ((*((int*)((byte*)screenRect + 8)))) - left, ((*((int*)((byte*)screenRect + 12)))) - top);
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).Invalidate(rect);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool MgDevice_IsValid(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        return ((Teigha.GraphicsSystem.Device)handle.Target).IsValid;
    }


    /// <summary>
    /// A null rectangle updates the whole device through Update(). Otherwise the rectangle is
    /// converted as in MgDevice_Invalidate and passed to Update(Rectangle).
    /// </summary>
    unsafe internal static void MgDevice_Update(Teigha.GraphicsSystem.OdMgDevice* device, OdGsDCRect* pUpdatedRect)
    {
        int left;
        System.Drawing.Rectangle updatedRect;
        IntPtr objPtr;
        GCHandle target;

        if (pUpdatedRect == null)
        {
            objPtr = new IntPtr(*((long*)((byte*)device + 8)));
            target = ((GCHandle)(objPtr));
            ((Teigha.GraphicsSystem.Device)target.Target).Update();
        }
        else
        {
            int top = ((*((int*)((byte*)pUpdatedRect + 4))));
            left = *((int*)pUpdatedRect);
            updatedRect = new System.Drawing.Rectangle(left, top, ((*((int*)((byte*)pUpdatedRect + 8)))) - left, ((*((int*)((byte*)pUpdatedRect + 12)))) - top);
            objPtr = new IntPtr(*((long*)((byte*)device + 8)));
            target = ((GCHandle)(objPtr));
            ((Teigha.GraphicsSystem.Device)target.Target).Update(updatedRect);
        }
    }


    /// <summary>
    /// Converts the rectangle with the same left/top/right/bottom arithmetic as
    /// MgDevice_Invalidate.
    /// </summary>
    unsafe internal static void MgDevice_OnSize(Teigha.GraphicsSystem.OdMgDevice* device, OdGsDCRect* outputRect)
    {
        int top = ((*((int*)((byte*)outputRect + 4))));
        int left = *((int*)outputRect);
        System.Drawing.Rectangle rect = new System.Drawing.Rectangle(left, top, ((*((int*)((byte*)outputRect + 8)))) - left, ((*((int*)((byte*)outputRect + 12)))) - top);
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).OnSize(rect);
    }


    /// <summary>
    /// Reads the double rectangle as a min point (offsets 0 and 8) and a max point (16 and 24),
    /// which become the corners of an Extents2d.
    /// </summary>
    unsafe internal static void MgDevice_OnSize(Teigha.GraphicsSystem.OdMgDevice* device, OdGsDCRectDouble* outputRect)
    {
        double right = *((double*)((byte*)outputRect + 16));
        double bottom = *((double*)((byte*)outputRect + 24));
        Teigha.DatabaseServices.Extents2d extents = new Teigha.DatabaseServices.Extents2d(new Teigha.Geometry.Point2d(*((double*)outputRect), *((double*)((byte*)outputRect + 8))),new Teigha.Geometry.Point2d(right,bottom));
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).OnSize(extents);
    }


    unsafe internal static void MgDevice_OnRealizeForegroundPalette(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).OnRealizeForegroundPalette();
    }


    unsafe internal static void MgDevice_OnRealizeBackgroundPalette(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).OnRealizeBackgroundPalette();
    }


    unsafe internal static void MgDevice_OnDisplayChange(Teigha.GraphicsSystem.OdMgDevice* device, int bitsPerPixel, int xPixels, int yPixels)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).OnDisplayChange(bitsPerPixel, xPixels, yPixels);
    }


    /// <summary>
    /// The native view is wrapped through RXObject.Create before it reaches the managed device.
    /// </summary>
    unsafe internal static void MgDevice_AddView(Teigha.GraphicsSystem.OdMgDevice* device, OdGsView* pView)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).AddView(((Teigha.GraphicsSystem.View)(Teigha.Runtime.RXObject.Create(((OdRxObject*)pView)))));
    }


    unsafe internal static void MgDevice_InsertView(Teigha.GraphicsSystem.OdMgDevice* device, int viewIndex, OdGsView* pView)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).InsertView(viewIndex, ((Teigha.GraphicsSystem.View)(Teigha.Runtime.RXObject.Create(((OdRxObject*)pView)))));
    }


    /// <summary>
    /// Returns the managed EraseView result, marshalled as a one-byte bool for the native caller.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool MgDevice_EraseView(Teigha.GraphicsSystem.OdMgDevice* device, OdGsView* pView)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        return ((Teigha.GraphicsSystem.Device)handle.Target).EraseView(((Teigha.GraphicsSystem.View)(Teigha.Runtime.RXObject.Create(((OdRxObject*)pView)))));
    }


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool MgDevice_EraseView(Teigha.GraphicsSystem.OdMgDevice* device, int viewIndex)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        return ((Teigha.GraphicsSystem.Device)handle.Target).EraseView(viewIndex);
    }


    unsafe internal static void MgDevice_EraseAllViews(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).EraseAllViews();
    }


    unsafe internal static int MgDevice_NumViews(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        int count = ((Teigha.GraphicsSystem.Device)handle.Target).NumViews;
        return count;
    }


    /// <summary>
    /// Returns the native view behind the managed view at viewIndex; no index check is made here.
    /// </summary>
    unsafe internal static OdGsView* MgDevice_ViewAt(Teigha.GraphicsSystem.OdMgDevice* device, int viewIndex)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        return ((Teigha.GraphicsSystem.Device)handle.Target).ViewAt(viewIndex).GetImpObj();
    }


    /// <summary>
    /// The packed color holds alpha in the top byte, then blue and green, with red in the lowest
    /// byte. Example: 0xFF0000FF becomes A 255, R 255, G 0, B 0. Only Teigha.Runtime.Exception is
    /// turned into false; any other exception propagates to the caller.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool MgDevice_SetBackgroundColor(Teigha.GraphicsSystem.OdMgDevice* device, uint color)
    {
        try
        {
            System.Drawing.Color backgroundColor = System.Drawing.Color.FromArgb((byte)(color >> 24), (byte)color, (byte)(color >> 8), (byte)(color >> 16));
            // Reaches the managed Device through DeviceGcroot_Target, on the same +8 handle slot
            // that the other methods decode inline.
            DeviceGcroot_Target(((DeviceGcRoot*)((byte*)device + 8))).BackgroundColor = backgroundColor;
        }
        catch (Teigha.Runtime.Exception)
        {
            return false;
        }
        return true;
    }


    /// <summary>
    /// Packs the color back in the layout MgDevice_SetBackgroundColor reads, alpha &lt;&lt; 24 |
    /// blue &lt;&lt; 16 | green &lt;&lt; 8 | red, shifting in one channel at a time. A 255, R 255,
    /// G 0, B 0 gives 0xFF0000FF, so the two methods round-trip.
    /// </summary>
    unsafe internal static uint MgDevice_GetBackgroundColor(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        System.Drawing.Color backgroundColor = ((Teigha.GraphicsSystem.Device)handle.Target).BackgroundColor;
        uint alpha = (uint)backgroundColor.A << 8;
        uint blue = ((uint)backgroundColor.B | alpha) << 8;
        uint green = ((uint)backgroundColor.G | blue) << 8;
        return backgroundColor.R | green;
    }


    /// <summary>
    /// Converts numColors packed values, each laid out as in MgDevice_SetBackgroundColor, into a
    /// Color array and hands it to the managed device. With numColors 0 the loop never runs and an
    /// empty array is passed; a negative count makes the array allocation throw OverflowException.
    /// </summary>
    unsafe internal static void MgDevice_SetLogicalPalette(Teigha.GraphicsSystem.OdMgDevice* device, uint* logicalPalette, int numColors)
    {
        int index;
        System.Drawing.Color[] colors = new System.Drawing.Color[numColors - 1 + 1];
        index = 0;
        if ((0 < numColors))
        {
            do
            {
                // Entry index is read at byte offset index * 4.
                uint value = (uint)(*((int*)((byte*)logicalPalette + index * 4)));
                ref System.Drawing.Color rawObject = ref colors[index];
                rawObject = System.Drawing.Color.FromArgb((byte)(value >> 24), (byte)value, (byte)(value >> 8), (byte)(value >> 16));
                index++;
            }
            while ((index < numColors));
        }
        IntPtr ptr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(ptr));
        ((Teigha.GraphicsSystem.Device)handle.Target).SetLogicalPalette(colors);
    }


    /// <summary>
    /// Uses the same decode as the inline pattern, but takes the address of the handle slot
    /// directly.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    unsafe internal static Teigha.GraphicsSystem.Device DeviceGcroot_Target(DeviceGcRoot* holder)
    {
        IntPtr handlePtr = new IntPtr(*((long*)holder));
        GCHandle handle = ((GCHandle)(handlePtr));
        Teigha.GraphicsSystem.Device target = ((Teigha.GraphicsSystem.Device)handle.Target);
        return target;
    }


    unsafe internal static void MgDeviceImpl_AddRef(OdMgDeviceImpl* obj)
    {
        RefCounterIncrement(((OdRefCounter*)((byte*)obj + 12)));
    }


    unsafe internal static int MgDeviceImpl_NumRefs(OdMgDeviceImpl* obj)
    {
        return RefCounterValue(((OdRefCounter*)((byte*)obj + 12)));
    }


    unsafe internal static void MgDeviceImpl_Free(void* p)
    {
        odrxFree(p);
    }


    unsafe internal static void MgDeviceImpl_Destroy(OdMgDeviceImpl* obj)
    {
        MgDevice_Destroy(((Teigha.GraphicsSystem.OdMgDevice*)obj));
    }


    unsafe internal static void GsDevice_Destroy(OdGsDevice* device)
    {
        RxObject_Destroy(((OdRxObject*)device));
    }


       /// <summary>
       /// Frees the GCHandle so that it no longer keeps the managed Device reachable, then zeroes
       /// the slot. Any later MgDevice call through this slot throws when it rebuilds a GCHandle
       /// from zero.
       /// </summary>
       [System.Diagnostics.DebuggerStepThrough()]
       [System.Security.SecurityCritical()]
    unsafe internal static void DeviceGcroot_Destroy(DeviceGcRoot* holder)
    {
        IntPtr handlePtr = new IntPtr(*((long*)holder));
        GCHandle handle = ((GCHandle)(handlePtr));
        handle.Free();
        *((long*)holder) = 0;
    }


    /// <summary>
    /// The reactor stores at +8 a GCHandle to the managed GsModule. Each notification wraps its
    /// native argument through RXObject.Create and raises the matching managed event.
    /// </summary>
    unsafe internal static void MgGsReactor_ViewWasCreated(Teigha.GraphicsSystem.OdMgGsReactor* reactor, OdGsView* pView)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)reactor + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        ((Teigha.GraphicsSystem.GsModule)handle.Target).FireViewWasCreated(new Teigha.GraphicsSystem.ViewEventArgs(((Teigha.GraphicsSystem.View)(Teigha.Runtime.RXObject.Create(((OdRxObject*)pView))))));
    }


    unsafe internal static void MgGsReactor_ViewToBeDestroyed(Teigha.GraphicsSystem.OdMgGsReactor* reactor, OdGsView* pView)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)reactor + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        ((Teigha.GraphicsSystem.GsModule)handle.Target).FireViewToBeDestroyed(new Teigha.GraphicsSystem.ViewEventArgs(((Teigha.GraphicsSystem.View)(Teigha.Runtime.RXObject.Create(((OdRxObject*)pView))))));
    }


    unsafe internal static void MgGsReactor_GsToBeUnloaded(Teigha.GraphicsSystem.OdMgGsReactor* reactor, OdGsModule* pModule)
    {
        IntPtr handlePtr = new IntPtr(*((long*)((byte*)reactor + 8)));
        GCHandle handle = ((GCHandle)(handlePtr));
        ((Teigha.GraphicsSystem.GsModule)handle.Target).FireGsToBeUnloaded(new Teigha.GraphicsSystem.ModuleEventArgs(((Teigha.GraphicsSystem.GsModule)(Teigha.Runtime.RXObject.Create(((OdRxObject*)pModule))))));
    }


    unsafe internal static void GsReactor_Destroy(OdGsReactor* reactor)
    {
        RxObject_Destroy(((OdRxObject*)reactor));
    }


    /// <summary>
    /// Reactor implementations keep their counter at +12.
    /// </summary>
    unsafe internal static void MgGsReactorImpl_AddRef(OdMgGsReactorImpl* obj)
    {
        RefCounterIncrement(((OdRefCounter*)((byte*)obj + 12)));
    }


    unsafe internal static int MgGsReactorImpl_NumRefs(OdMgGsReactorImpl* obj)
    {
        return RefCounterValue(((OdRefCounter*)((byte*)obj + 12)));
    }


    unsafe internal static void MgGsReactorImpl_Free(void* p)
    {
        odrxFree(p);
    }


    /// <summary>
    /// Multiplies all six doubles by dScale, but only when dScale exceeds 1E-08; zero, negative or
    /// tiny factors leave the parameters unchanged. Example: 210 and 297 with a scale of 2 become
    /// 420 and 594.
    /// </summary>
    unsafe internal static void GsPageParams_Scale(OdGsPageParams* pageParams, double dScale)
    {
        if ((dScale > 1E-08))
        {
            *((double*)pageParams) = (*((double*)pageParams)) * dScale;
            *((double*)((byte*)pageParams + 8)) = dScale * (*((double*)((byte*)pageParams + 8)));
            *((double*)((byte*)pageParams + 16)) = dScale * (*((double*)((byte*)pageParams + 16)));
            *((double*)((byte*)pageParams + 24)) = dScale * (*((double*)((byte*)pageParams + 24)));
            *((double*)((byte*)pageParams + 32)) = dScale * (*((double*)((byte*)pageParams + 32)));
            *((double*)((byte*)pageParams + 40)) = dScale * (*((double*)((byte*)pageParams + 40)));
        }
    }


    /// <summary>
    /// The lowest bit of flags decides whether the memory is released, and the pointer is returned
    /// either way.
    /// </summary>
    unsafe internal static void* GsPageParams_Delete(OdGsPageParams* pageParams, uint flags)
    {
        if (((flags & 1u) != 0u))
        {
            delete(((OdGsPageParams*)pageParams));
        }
        return ((byte*)pageParams);
    }


    /// <summary>
    /// Moves numObjects 48-byte records (six doubles each), allowing the ranges to overlap. When
    /// the destination starts inside the source range, a forward copy would overwrite source
    /// records before they are read, so records are copied last to first. Example: source at 0,
    /// destination at 48 and two records give an end of 96; since 48 &lt; 96, record 1 moves from
    /// 48 to 96, then record 0 from 0 to 48. In every other case the forward
    /// GsPageParamsAllocator_Copy is used.
    /// </summary>
    unsafe internal static void GsPageParamsAllocator_Move(OdGsPageParams* pDestination, OdGsPageParams* pSource, uint numObjects)
    {
        if (((ulong)pDestination) > ((ulong)pSource))
        {
            uint size = numObjects * 48u;
            OdGsPageParams* sourceEnd = ((OdGsPageParams*)((byte*)pSource + size));
            if (((ulong)pDestination) < ((ulong)sourceEnd))
            {
                OdGsPageParams* source = sourceEnd;
                OdGsPageParams* target = ((OdGsPageParams*)((byte*)pDestination + size));
                while ((numObjects != 0u))
                {
                    numObjects--;
                    source = ((OdGsPageParams*)((byte*)source - 48));
                    target = ((OdGsPageParams*)((byte*)target - 48));
                    double* from = (double*)source;
                    double* to = (double*)target;
                    for (int field = 0; field < 6; field++)
                    {
                        to[field] = from[field];
                    }
                }
                return;
            }
        }
        GsPageParamsAllocator_Copy(((OdGsPageParams*)pDestination), ((OdGsPageParams*)pSource), numObjects);
    }


    /// <summary>
    /// Constructs page parameters in place, setting the first two doubles to 210.0 and 297.0 and
    /// the other four to 0.0; a null pObject is skipped. If an exception escapes before the flag is
    /// set, the finally block releases the storage.
    /// </summary>
    unsafe internal static void GsPageParams_Construct(OdGsPageParams* pObject)
    {
        OdGsPageParams* pageParams = ((OdGsPageParams*)pObject);
        bool flag = false;

        try
        {
            if (pObject != null)
            {
                *((double*)pObject) = 210.0;
                *((double*)((byte*)pObject + 8)) = 297.0;
                *((double*)((byte*)pObject + 16)) = 0.0;
                *((double*)((byte*)pObject + 24)) = 0.0;
                *((double*)((byte*)pObject + 32)) = 0.0;
                *((double*)((byte*)pObject + 40)) = 0.0;
            }
            flag = true;
        }
        finally
        {
            if (!flag)
            {
                delete(((void*)pageParams), ((void*)((OdGsPageParams*)pObject)));
            }
        }
    }
}
