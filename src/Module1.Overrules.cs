/*
 * Implements the callbacks and helpers that native database objects call into, working directly on
 * raw pointers and fixed byte offsets. Each managed overrule callback reads a GCHandle stored
 * inside the native overrule, wraps the native arguments in managed types, and calls the managed
 * overrule. It returns eOk, or the ErrorStatus of a Teigha exception. The matching "Base" methods
 * skip the managed object and call the library's default overrule behaviour. The rest are
 * reference-count helpers that address a counter at a fixed offset, Destroy/Delete pairs, in-place
 * constructors and copies for value types and ref-counted arrays, and transaction, filer and
 * host-service methods that are mostly stubs or field reads.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;

internal unsafe partial class Module1
{
    #region Object and properties overrules

    /// <summary>
    /// Calls the library's default erase handling instead of a managed overrule. The cast treats
    /// MgObjectOverrule as beginning with the OdDbObjectOverrule layout.
    /// </summary>
    internal static OdResult MgObjectOverrule_EraseBase(MgObjectOverrule* overrule, OdDbObject* pSubject, bool erasing)
    {
        return DbObjectOverrule_Erase((OdDbObjectOverrule*)overrule, pSubject, erasing);
    }

    /// <summary>
    /// Reads the first 8 bytes of the wrapper as a GCHandle value and returns its target as an
    /// ObjectOverrule. The handle must still be allocated, and the cast throws if the target is of
    /// another type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static ObjectOverrule GetObjectOverrule(ObjectOverruleGCHandle* wrapper)
    {
        IntPtr handlePtr = new IntPtr(*(long*)wrapper);
        GCHandle handle = (GCHandle)handlePtr;
        return (ObjectOverrule)handle.Target;
    }

    /// <summary>
    /// The reference counter sits 24 bytes into the object. This AddRef and the NumRefs below must
    /// use the same offset, or counts will be read from the wrong field.
    /// </summary>
    internal static void ObjectOverruleImpl_AddRef(ObjectOverruleImpl* impl)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)impl + 24));
    }

    internal static int ObjectOverruleImpl_NumRefs(ObjectOverruleImpl* impl)
    {
        return RefCounterValue((OdRefCounter*)((byte*)impl + 24));
    }

    [System.Security.SecuritySafeCritical]
    internal static PropertiesOverrule GetPropertiesOverrule(PropertiesOverruleGCHandle* wrapper)
    {
        // Unlike the object, osnap and transform getters, this one reads the stored handle value
        // as a 32-bit integer.
        IntPtr handlePtr = new IntPtr(*(int*)wrapper);
        GCHandle handle = (GCHandle)handlePtr;
        return (PropertiesOverrule)handle.Target;
    }

    internal static void PropertiesOverruleImpl_AddRef(PropertiesOverruleImpl* impl)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)impl + 24));
    }

    internal static int PropertiesOverruleImpl_NumRefs(PropertiesOverruleImpl* impl)
    {
        return RefCounterValue((OdRefCounter*)((byte*)impl + 24));
    }

    /// <summary>
    /// Only returns the memory block to odrxFree and runs no teardown; the _Destroy functions in
    /// this region do the teardown.
    /// </summary>
    internal static void ObjectOverruleImpl_Delete(void* p)
    {
        odrxFree(p);
    }

    internal static void PropertiesOverruleImpl_Delete(void* p)
    {
        odrxFree(p);
    }

    /// <summary>
    /// Both the Mg and Impl destroy paths cast to MgObjectOverruleBase and share
    /// ObjectOverrule_dtor, so both layouts must start with that base.
    /// </summary>
    internal static void MgObjectOverrule_Destroy(MgObjectOverrule* overrule)
    {
        ObjectOverrule_dtor((MgObjectOverruleBase*)overrule);
    }

    internal static void MgPropertiesOverrule_Destroy(MgPropertiesOverrule* overrule)
    {
        PropertiesOverrule_dtor((MgPropertiesOverruleBase*)overrule);
    }

    internal static void ObjectOverruleImpl_Destroy(ObjectOverruleImpl* impl)
    {
        ObjectOverrule_dtor((MgObjectOverruleBase*)impl);
    }

    internal static void PropertiesOverruleImpl_Destroy(PropertiesOverruleImpl* impl)
    {
        PropertiesOverrule_dtor((MgPropertiesOverruleBase*)impl);
    }

    /// <summary>
    /// Tears down only the OdRxOverrule part of the object, through the generic overrule destroy.
    /// </summary>
    internal static void ObjectOverrule_DestroyBase(OdDbObjectOverrule* overrule)
    {
        RxOverrule_Destroy((OdRxOverrule*)overrule);
    }

    internal static void PropertiesOverrule_DestroyBase(OdDbPropertiesOverrule* overrule)
    {
        RxOverrule_Destroy((OdRxOverrule*)overrule);
    }

    #endregion

    #region Memory streams and rectangles

    /// <summary>
    /// Memory streams are torn down as plain OdRxObject instances.
    /// </summary>
    internal static void FlatMemStream_Destroy(OdFlatMemStream* stream)
    {
        RxObject_Destroy((OdRxObject*)stream);
    }

    internal static void StaticFlatMemStream_Destroy(StaticFlatMemStream* stream)
    {
        RxObject_Destroy((OdRxObject*)stream);
    }

    /// <summary>
    /// Zeroes the twelve doubles as four corners of three coordinates each, in the order the inline
    /// comments give. It returns the same pointer so callers can use it in constructor-style
    /// expressions.
    /// </summary>
    internal static OdRectangle3d* Rectangle3d_Construct(OdRectangle3d* rect)
    {
        double* coords = (double*)rect;
        // lower left
        coords[0] = 0d;
        coords[1] = 0d;
        coords[2] = 0d;
        // lower right
        coords[3] = 0d;
        coords[4] = 0d;
        coords[5] = 0d;
        // upper left
        coords[6] = 0d;
        coords[7] = 0d;
        coords[8] = 0d;
        // upper right
        coords[9] = 0d;
        coords[10] = 0d;
        coords[11] = 0d;
        return rect;
    }

    /// <summary>
    /// AddRef and Release below are empty, so reference counting never frees a static stream. Its
    /// storage outlives every reference handed out.
    /// </summary>
    internal static void StaticFlatMemStream_AddRef(StaticFlatMemStream* stream)
    {
    }

    internal static void StaticFlatMemStream_Release(StaticFlatMemStream* stream)
    {
    }

    #endregion

    #region Osnap overrule

    /// <summary>
    /// Managed side of the snap-point query. The matrix and both points are copied into managed
    /// values. The caller's snapPoints array is wrapped by pointer rather than copied, so points
    /// the overrule adds go into the native array. The GCHandle wrapper lies 20 bytes into the
    /// native overrule, and the geometry-id collection is passed as null.
    /// </summary>
    internal static OdResult MgOsnapOverrule_GetObjectSnapPoints(MgOsnapOverrule* overrule, OdDbEntity* pSubject, OdDb.OsnapMode osnapMode, int gsSelectionMark, OdGePoint3d* pickPoint, OdGePoint3d* lastPoint, OdGeMatrix3d* xWorldToEye, OdGePoint3dArray* snapPoints)
    {
        try
        {
            IntPtr points = new IntPtr((void*)snapPoints);
            Matrix3d worldToEye = new Matrix3d(xWorldToEye);
            Point3d last = new Point3d(lastPoint);
            Point3d pick = new Point3d(pickPoint);
            IntPtr selectionMark = (IntPtr)gsSelectionMark;
            // A managed Entity wrapper is created around the native subject on every call, and
            // gsSelectionMark is widened to IntPtr to match the managed signature.
            GetOsnapOverrule((OsnapOverruleGCHandle*)((byte*)overrule + 20)).GetObjectSnapPoints((Entity)RXObject.Create((OdRxObject*)pSubject), (ObjectSnapModes)osnapMode, selectionMark, pick, last, worldToEye, new Point3dCollection(points, false), (IntegerCollection)null);
        }
        catch (Teigha.Runtime.Exception ex)
        {
            // Only Teigha.Runtime.Exception is turned into a status code; any other exception type
            // propagates to the caller.
            return (OdResult)ex.ErrorStatus;
        }
        return OdResult.eOk;
    }

    /// <summary>
    /// Same as the overload above, except the insertion matrix is also copied into a Matrix3d and
    /// passed as the final argument.
    /// </summary>
    internal static OdResult MgOsnapOverrule_GetObjectSnapPoints(MgOsnapOverrule* overrule, OdDbEntity* pSubject, OdDb.OsnapMode osnapMode, int gsSelectionMark, OdGePoint3d* pickPoint, OdGePoint3d* lastPoint, OdGeMatrix3d* xWorldToEye, OdGePoint3dArray* snapPoints, OdGeMatrix3d* insertionMat)
    {
        try
        {
            Matrix3d insertion = new Matrix3d(insertionMat);
            IntPtr points = new IntPtr((void*)snapPoints);
            Matrix3d worldToEye = new Matrix3d(xWorldToEye);
            Point3d last = new Point3d(lastPoint);
            Point3d pick = new Point3d(pickPoint);
            IntPtr selectionMark = (IntPtr)gsSelectionMark;
            GetOsnapOverrule((OsnapOverruleGCHandle*)((byte*)overrule + 20)).GetObjectSnapPoints((Entity)RXObject.Create((OdRxObject*)pSubject), (ObjectSnapModes)osnapMode, selectionMark, pick, last, worldToEye, new Point3dCollection(points, false), (IntegerCollection)null, insertion);
        }
        catch (Teigha.Runtime.Exception ex)
        {
            return (OdResult)ex.ErrorStatus;
        }
        return OdResult.eOk;
    }

    /// <summary>
    /// Default osnap behaviour for both overloads. The managed overrule is not consulted, so a
    /// managed override can fall back to it.
    /// </summary>
    internal static OdResult MgOsnapOverrule_GetObjectSnapPointsBase(MgOsnapOverrule* overrule, OdDbEntity* pSubject, OdDb.OsnapMode osnapMode, int gsSelectionMark, OdGePoint3d* pickPoint, OdGePoint3d* lastPoint, OdGeMatrix3d* xWorldToEye, OdGePoint3dArray* snapPoints)
    {
        return DbOsnapOverrule_GetObjectSnapPoints((OdDbOsnapOverrule*)overrule, pSubject, osnapMode, gsSelectionMark, pickPoint, lastPoint, xWorldToEye, snapPoints);
    }

    internal static OdResult MgOsnapOverrule_GetObjectSnapPointsBase(MgOsnapOverrule* overrule, OdDbEntity* pSubject, OdDb.OsnapMode osnapMode, int gsSelectionMark, OdGePoint3d* pickPoint, OdGePoint3d* lastPoint, OdGeMatrix3d* xWorldToEye, OdGePoint3dArray* snapPoints, OdGeMatrix3d* insertionMat)
    {
        return DbOsnapOverrule_GetObjectSnapPoints((OdDbOsnapOverrule*)overrule, pSubject, osnapMode, gsSelectionMark, pickPoint, lastPoint, xWorldToEye, snapPoints, insertionMat);
    }

    /// <summary>
    /// Asks the library's default osnap overrule whether the entity's content is snappable.
    /// </summary>
    internal static bool MgOsnapOverrule_IsContentSnappableBase(MgOsnapOverrule* overrule, OdDbEntity* pSubject)
    {
        return DbOsnapOverrule_IsContentSnappable((OdDbOsnapOverrule*)overrule, pSubject);
    }

    /// <summary>
    /// Same handle lookup as GetObjectOverrule: an 8-byte handle value read from the wrapper, with
    /// its target cast to OsnapOverrule.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static OsnapOverrule GetOsnapOverrule(OsnapOverruleGCHandle* wrapper)
    {
        IntPtr handlePtr = new IntPtr(*(long*)wrapper);
        GCHandle handle = (GCHandle)handlePtr;
        return (OsnapOverrule)handle.Target;
    }

    /// <summary>
    /// Osnap overrule implementations also keep their reference counter at byte offset 24.
    /// </summary>
    internal static void OsnapOverruleImpl_AddRef(OsnapOverruleImpl* impl)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)impl + 24));
    }

    internal static int OsnapOverruleImpl_NumRefs(OsnapOverruleImpl* impl)
    {
        return RefCounterValue((OdRefCounter*)((byte*)impl + 24));
    }

    internal static void OsnapOverruleImpl_Delete(void* p)
    {
        odrxFree(p);
    }

    /// <summary>
    /// The Mg and Impl variants both go through OsnapOverrule_dtor via the shared base cast.
    /// </summary>
    internal static void MgOsnapOverrule_Destroy(MgOsnapOverrule* overrule)
    {
        OsnapOverrule_dtor((MgOsnapOverruleBase*)overrule);
    }

    internal static void OsnapOverruleImpl_Destroy(OsnapOverruleImpl* impl)
    {
        OsnapOverrule_dtor((MgOsnapOverruleBase*)impl);
    }

    internal static void OsnapOverrule_DestroyBase(OdDbOsnapOverrule* overrule)
    {
        RxOverrule_Destroy((OdRxOverrule*)overrule);
    }

    #endregion

    #region Plot style data

    /// <summary>
    /// Builds a default plot-style record in place. The first 4 bytes hold the colour: its method
    /// is set to by-colour, then its three low bytes become 0xFF, the same value
    /// PlotStyleData_SetColor tests for. The flags short at offset 4 and the byte at offset 6 start
    /// at zero. The remaining shorts and the two doubles get fixed starting values.
    /// </summary>
    internal static OdPsPlotStyleData* PlotStyleData_Construct(OdPsPlotStyleData* data)
    {
        CmEntityColor_SetColorMethod((uint*)data, OdCmEntityColor.ColorMethod.kByColor);
        CmEntityColor_SetColorMethod((uint*)data, OdCmEntityColor.ColorMethod.kByColor);
        byte* bytes = (byte*)data;
        // Each colour byte is cleared and then set to 0xFF through an int OR. On the little-endian
        // layout this assumes, the low 24 bits end as 0xFFFFFF and the top byte from
        // CmEntityColor_SetColorMethod is kept.
        bytes[2] = 0;
        *(int*)data = *(int*)data | 0xFF0000;
        bytes[1] = 0;
        *(int*)data = *(int*)data | 0xFF00;
        bytes[0] = 0;
        *(int*)data = *(int*)data | 0xFF;
        *(short*)(bytes + 4) = 0;
        // The flags short at offset 4 is cleared before this line, so the grayscale, dither and
        // colour bits below all start off.
        bytes[6] = 0;
        *(short*)(bytes + 8) = 100;
        *(short*)(bytes + 10) = -1;
        *(short*)(bytes + 12) = -1;
        *(short*)(bytes + 14) = 31;
        *(short*)(bytes + 16) = 73;
        *(short*)(bytes + 18) = 4;
        *(short*)(bytes + 20) = 5;
        *(double*)(bytes + 24) = 0d;
        *(double*)(bytes + 32) = -1d;
        return data;
    }

    /// <summary>
    /// Copies the 4-byte colour, then keeps flag value 4 consistent with it. Example: colour bytes
    /// 255,255,255 clear the flag, while 255,0,0 set it, because any byte other than 255 counts.
    /// </summary>
    internal static void PlotStyleData_SetColor(OdPsPlotStyleData* data, OdCmEntityColor* color)
    {
        *(int*)data = *(int*)color;
        byte* rgb = (byte*)color;
        short* flags = (short*)((byte*)data + 4);
        if (rgb[2] == 255 && rgb[1] == 255 && rgb[0] == 255)
        {
            *flags = (short)(*flags & ~4);
        }
        else
        {
            *flags = (short)(*flags | 4);
        }
    }

    /// <summary>
    /// Sets or clears only flag value 2 in the shared flags short at offset 4, leaving the dither
    /// and colour bits alone.
    /// </summary>
    internal static void PlotStyleData_SetGrayScaleOn(OdPsPlotStyleData* data, bool grayScaleOn)
    {
        short* flags = (short*)((byte*)data + 4);
        if (grayScaleOn)
        {
            *flags = (short)(*flags | 2);
        }
        else
        {
            *flags = (short)(*flags & ~2);
        }
    }

    /// <summary>
    /// Sets or clears only flag value 1 in the same flags short.
    /// </summary>
    internal static void PlotStyleData_SetDitherOn(OdPsPlotStyleData* data, bool ditherOn)
    {
        short* flags = (short*)((byte*)data + 4);
        if (ditherOn)
        {
            *flags = (short)(*flags | 1);
        }
        else
        {
            *flags = (short)(*flags & ~1);
        }
    }

    #endregion

    #region Arrays and allocators

    /// <summary>
    /// The array holds a 32-bit pointer to its element data, with a reference-counted header 16
    /// bytes before that data. Assignment shares the source buffer and bumps its counter instead of
    /// copying elements.
    /// </summary>
    internal static afs* ArrayAfs_Assign(afs* array, afs* source)
    {
        int buffer = *(int*)source;
        *(int*)array = buffer;
        RefCounterIncrement((OdRefCounter*)(buffer - 16));
        return array;
    }

    /// <summary>
    /// Overlap-aware move, like memmove. If the destination starts inside the source range, it
    /// copies from the last element down so nothing is overwritten before it is read; otherwise it
    /// copies forward. Example: destination = source + 1, 3 objects copies index 2, then 1, then 0.
    /// String_Assign is used so each string keeps its own assignment rules.
    /// </summary>
    internal static void StringAllocator_Move(OdString* pDestination, OdString* pSource, uint numObjects)
    {
        if (pDestination > pSource && pDestination < pSource + numObjects)
        {
            while (numObjects != 0u)
            {
                numObjects = numObjects - 1u;
                String_Assign(pDestination + numObjects, pSource + numObjects);
            }
        }
        else
        {
            for (uint i = 0u; i < numObjects; i++)
            {
                String_Assign(pDestination + i, pSource + i);
            }
        }
    }

    /// <summary>
    /// Releases the buffer pointer held in the first 4 bytes only when the byte at offset 4 is
    /// zero; a non-zero byte leaves the buffer alone.
    /// </summary>
    internal static void Reallocator_Destroy(bt.reallocator* reallocator)
    {
        if (*((byte*)reallocator + 4) == 0)
        {
            ArrayBuffer_Release(*(int*)reallocator);
        }
    }

    /// <summary>
    /// The data pointer is cleared first, and a grow length of 0 becomes 8. The stored pointer is
    /// the buffer address plus 16, skipping the header that the Assign helpers reach with buffer -
    /// 16. Example: (4, 0) allocates with physical length 4 and grow length 8.
    /// </summary>
    internal static OdGePoint2dArray* GePoint2dArray_Construct(OdGePoint2dArray* array, uint physicalLength, int growLength)
    {
        *(int*)array = 0;
        if (growLength == 0)
        {
            growLength = 8;
        }
        *(int*)array = (int)((byte*)GePoint2dArray_AllocateBuffer(physicalLength, growLength) + 16);
        return array;
    }

    /// <summary>
    /// Same overlap rule as StringAllocator_Move, but elements are plain pointers and are copied by
    /// value.
    /// </summary>
    internal static void SubentIdPtrAllocator_Move(OdDbSubentId** pDestination, OdDbSubentId** pSource, uint numObjects)
    {
        if (pDestination > pSource && pDestination < pSource + numObjects)
        {
            while (numObjects != 0u)
            {
                numObjects = numObjects - 1u;
                pDestination[numObjects] = pSource[numObjects];
            }
        }
        else
        {
            for (uint i = 0u; i < numObjects; i++)
            {
                pDestination[i] = pSource[i];
            }
        }
    }

    /// <summary>
    /// Replaces the contents with [first, afterLast) by erasing everything and inserting at the
    /// beginning. The begin pointer for the insert is read after the erase rather than reused.
    /// Equal first and afterLast leave the array empty.
    /// </summary>
    internal static void ByteArray_Assign(OdUInt8Array* array, byte* first, byte* afterLast)
    {
        byte* end = ByteArray_End(array);
        ByteArray_Erase(array, ByteArray_Begin(array), end);
        ByteArray_Insert(array, ByteArray_Begin(array), first, afterLast);
    }

    /// <summary>
    /// Same construction as GePoint2dArray_Construct: a zero grow length becomes 8, and the stored
    /// pointer skips the 16-byte header.
    /// </summary>
    internal static OdGePoint3dArray* GePoint3dArray_Construct(OdGePoint3dArray* array, uint physicalLength, int growLength)
    {
        *(int*)array = 0;
        if (growLength == 0)
        {
            growLength = 8;
        }
        *(int*)array = (int)((byte*)GePoint3dArray_AllocateBuffer(physicalLength, growLength) + 16);
        return array;
    }

    /// <summary>
    /// Shares the source buffer and increments its header counter, in the same way as
    /// ArrayAfs_Assign.
    /// </summary>
    internal static agl* ArrayAgl_Assign(agl* array, agl* source)
    {
        int buffer = *(int*)source;
        *(int*)array = buffer;
        RefCounterIncrement((OdRefCounter*)(buffer - 16));
        return array;
    }

    /// <summary>
    /// Same overlap-aware move; each handle is copied as one 64-bit value.
    /// </summary>
    internal static void HandleAllocator_Move(OdDbHandle* pDestination, OdDbHandle* pSource, uint numObjects)
    {
        if (pDestination > pSource && pDestination < pSource + numObjects)
        {
            while (numObjects != 0u)
            {
                numObjects = numObjects - 1u;
                *(long*)(pDestination + numObjects) = *(long*)(pSource + numObjects);
            }
        }
        else
        {
            for (uint i = 0u; i < numObjects; i++)
            {
                *(long*)(pDestination + i) = *(long*)(pSource + i);
            }
        }
    }

    /// <summary>
    /// In-place copy of a 64-bit handle value; a null target pointer makes it a no-op.
    /// </summary>
    internal static void Handle_Construct(OdDbHandle* pObject, OdDbHandle* value)
    {
        if (pObject != null)
        {
            *(long*)pObject = *(long*)value;
        }
    }

    #endregion

    #region Misc value types

    /// <summary>
    /// Copies only the byte at 0, the int at 4, the ushort at 8 and the byte at 10. Bytes between
    /// them are not copied. It returns the destination for chaining.
    /// </summary>
    internal static OdGiShadowParameters* ShadowParameters_Copy(OdGiShadowParameters* parameters, OdGiShadowParameters* parms)
    {
        byte* destination = (byte*)parameters;
        byte* source = (byte*)parms;
        destination[0] = source[0];
        *(int*)(destination + 4) = *(int*)(source + 4);
        *(ushort*)(destination + 8) = *(ushort*)(source + 8);
        destination[10] = source[10];
        return parameters;
    }

    /// <summary>
    /// Runs teardown only for the colour member at byte offset 16.
    /// </summary>
    internal static void GridProperty_Destroy(OdGridProperty* property)
    {
        CmColor_Destroy((OdCmColor*)((byte*)property + 16));
    }

    #endregion

    #region Transactions

    /// <summary>
    /// AddObject, AddNewlyCreatedObject, QueueObject and FlushGraphics in this region all report
    /// eOk without recording anything, so callers see success but no object is tracked.
    /// </summary>
    internal static OdResult TransactionImpl_AddObject(OdTransactionImpl* transaction, OdDbObject* obj)
    {
        return OdResult.eOk;
    }

    /// <summary>
    /// The owning manager pointer is stored at byte offset 4 of the transaction.
    /// </summary>
    internal static OdDbTransactionManager* TransactionImpl_TransactionManager(OdTransactionImpl* transaction)
    {
        return *(OdDbTransactionManager**)((byte*)transaction + 4);
    }

    /// <summary>
    /// Returns the address of the transaction embedded at offset 8, not a pointer read from there,
    /// so every call yields the same embedded object.
    /// </summary>
    internal static OdTransaction* TransactionManagerImpl_TopTransaction(OdDbTransactionManagerImpl* manager)
    {
        return (OdTransaction*)((byte*)manager + 8);
    }

    internal static OdResult TransactionManagerImpl_AddNewlyCreatedObject(OdDbTransactionManagerImpl* manager, OdDbObject* obj, bool @add)
    {
        return OdResult.eOk;
    }

    internal static OdResult TransactionManagerImpl_QueueObject(OdDbTransactionManagerImpl* manager, OdDbObject* pObject)
    {
        return OdResult.eOk;
    }

    internal static OdResult TransactionManagerImpl_FlushGraphics(OdDbTransactionManagerImpl* manager)
    {
        return OdResult.eOk;
    }

    internal static void TransactionManager_Destroy(OdDbTransactionManager* manager)
    {
        RxObject_Destroy((OdRxObject*)manager);
    }

    internal static void StaticTransactionImpl_Destroy(StaticTransactionImpl* transaction)
    {
        RxObject_Destroy((OdRxObject*)transaction);
    }

    internal static void TransactionImpl_Destroy(OdTransactionImpl* transaction)
    {
        RxObject_Destroy((OdRxObject*)transaction);
    }

    internal static void Transaction_Destroy(OdTransaction* transaction)
    {
        RxObject_Destroy((OdRxObject*)transaction);
    }

    /// <summary>
    /// Desc and IsA ignore their argument and return the same static class. Type checks therefore
    /// see every transaction as TransactionClass.
    /// </summary>
    internal static OdRxClass* Transaction_Desc()
    {
        return TransactionClass;
    }

    internal static OdRxClass* Transaction_IsA(OdTransaction* transaction)
    {
        return TransactionClass;
    }

    /// <summary>
    /// Protocol-extension lookup is left entirely to the base implementation.
    /// </summary>
    internal static OdRxObject* Transaction_QueryX(OdTransaction* transaction, OdRxClass* protocolClass)
    {
        return Transaction_BaseQueryX(transaction, protocolClass);
    }

    internal static OdRxClass* TransactionManager_Desc()
    {
        return TransactionManagerClass;
    }

    internal static OdRxClass* TransactionManager_IsA(OdDbTransactionManager* manager)
    {
        return TransactionManagerClass;
    }

    internal static OdRxObject* TransactionManager_QueryX(OdDbTransactionManager* manager, OdRxClass* protocolClass)
    {
        return TransactionManager_BaseQueryX(manager, protocolClass);
    }

    /// <summary>
    /// Static transactions ignore AddRef and Release, so reference counts never end their lifetime.
    /// </summary>
    internal static void StaticTransactionImpl_AddRef(StaticTransactionImpl* transaction)
    {
    }

    internal static void StaticTransactionImpl_Release(StaticTransactionImpl* transaction)
    {
    }

    /// <summary>
    /// This manager object keeps its counter at offset 16, not at the 24 used by the overrule
    /// implementations.
    /// </summary>
    internal static void TransactionManagerImplObject_AddRef(TransactionManagerImplObject* manager)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)manager + 16));
    }

    internal static int TransactionManagerImplObject_NumRefs(TransactionManagerImplObject* manager)
    {
        return RefCounterValue((OdRefCounter*)((byte*)manager + 16));
    }

    internal static void TransactionManagerImplObject_Delete(void* p)
    {
        odrxFree(p);
    }

    /// <summary>
    /// Destroy runs the manager teardown through the OdDbTransactionManagerImpl view of the object.
    /// </summary>
    internal static void TransactionManagerImplObject_Destroy(TransactionManagerImplObject* manager)
    {
        TransactionManagerImpl_Destroy((OdDbTransactionManagerImpl*)manager);
    }

    #endregion

    #region Transform overrule

    /// <summary>
    /// Copies the matrix and lets the managed overrule transform the wrapped entity. Teigha
    /// exceptions become their status and anything else propagates.
    /// </summary>
    internal static OdResult MgTransformOverrule_TransformBy(MgTransformOverrule* overrule, OdDbEntity* pSubject, OdGeMatrix3d* xform)
    {
        try
        {
            Matrix3d matrix = new Matrix3d(xform);
            GetTransformOverrule((TransformOverruleGCHandle*)((byte*)overrule + 20)).TransformBy((Entity)RXObject.Create((OdRxObject*)pSubject), matrix);
        }
        catch (Teigha.Runtime.Exception ex)
        {
            return (OdResult)ex.ErrorStatus;
        }
        return OdResult.eOk;
    }

    /// <summary>
    /// The managed overrule returns a new Entity. Its native pointer is assigned into the caller's
    /// smart pointer pEnt, which is how the copy reaches native code.
    /// </summary>
    internal static OdResult MgTransformOverrule_GetTransformedCopy(MgTransformOverrule* overrule, OdDbEntity* pSubject, OdGeMatrix3d* xform, OdDbEntityPtr* pEnt)
    {
        try
        {
            Matrix3d matrix = new Matrix3d(xform);
            OdDbEntity* copy = GetTransformOverrule((TransformOverruleGCHandle*)((byte*)overrule + 20)).GetTransformedCopy((Entity)RXObject.Create((OdRxObject*)pSubject), matrix).GetImpObj();
            DbEntityPtr_Assign(pEnt, copy);
        }
        catch (Teigha.Runtime.Exception ex)
        {
            return (OdResult)ex.ErrorStatus;
        }
        return OdResult.eOk;
    }

    /// <summary>
    /// The caller's entity array is wrapped by pointer in a DBObjectCollection, so exploded pieces
    /// the overrule adds land in that array.
    /// </summary>
    internal static OdResult MgTransformOverrule_Explode(MgTransformOverrule* overrule, OdDbEntity* pSubject, RxObjectPtrArray* entitySet)
    {
        try
        {
            IntPtr entities = new IntPtr((void*)entitySet);
            GetTransformOverrule((TransformOverruleGCHandle*)((byte*)overrule + 20)).Explode((Entity)RXObject.Create((OdRxObject*)pSubject), new DBObjectCollection(entities, false));
        }
        catch (Teigha.Runtime.Exception ex)
        {
            return (OdResult)ex.ErrorStatus;
        }
        return OdResult.eOk;
    }

    /// <summary>
    /// Base transform methods skip the managed overrule and call the library's default transform
    /// overrule.
    /// </summary>
    internal static OdResult MgTransformOverrule_TransformByBase(MgTransformOverrule* overrule, OdDbEntity* pSubject, OdGeMatrix3d* xform)
    {
        return DbTransformOverrule_TransformBy((OdDbTransformOverrule*)overrule, pSubject, xform);
    }

    internal static OdResult MgTransformOverrule_GetTransformedCopyBase(MgTransformOverrule* overrule, OdDbEntity* pSubject, OdGeMatrix3d* xform, OdDbEntityPtr* pEnt)
    {
        return DbTransformOverrule_GetTransformedCopy((OdDbTransformOverrule*)overrule, pSubject, xform, pEnt);
    }

    internal static OdResult MgTransformOverrule_ExplodeBase(MgTransformOverrule* overrule, OdDbEntity* pSubject, RxObjectPtrArray* entitySet)
    {
        return DbTransformOverrule_Explode((OdDbTransformOverrule*)overrule, pSubject, entitySet);
    }

    /// <summary>
    /// Drag-related queries are only forwarded to the default; no managed callbacks are defined for
    /// them here.
    /// </summary>
    internal static bool MgTransformOverrule_CloneMeForDraggingBase(MgTransformOverrule* overrule, OdDbEntity* pSubject)
    {
        return DbTransformOverrule_CloneMeForDragging((OdDbTransformOverrule*)overrule, pSubject);
    }

    internal static bool MgTransformOverrule_HideMeForDraggingBase(MgTransformOverrule* overrule, OdDbEntity* pSubject)
    {
        return DbTransformOverrule_HideMeForDragging((OdDbTransformOverrule*)overrule, pSubject);
    }

    /// <summary>
    /// Reads an 8-byte handle value from the wrapper and casts its target to TransformOverrule.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static TransformOverrule GetTransformOverrule(TransformOverruleGCHandle* wrapper)
    {
        IntPtr handlePtr = new IntPtr(*(long*)wrapper);
        GCHandle handle = (GCHandle)handlePtr;
        return (TransformOverrule)handle.Target;
    }

    /// <summary>
    /// Transform overrule implementations keep their counter at offset 24 as well.
    /// </summary>
    internal static void TransformOverruleImpl_AddRef(TransformOverruleImpl* impl)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)impl + 24));
    }

    internal static int TransformOverruleImpl_NumRefs(TransformOverruleImpl* impl)
    {
        return RefCounterValue((OdRefCounter*)((byte*)impl + 24));
    }

    internal static void TransformOverruleImpl_Delete(void* p)
    {
        odrxFree(p);
    }

    internal static void MgTransformOverrule_Destroy(MgTransformOverrule* overrule)
    {
        TransformOverrule_dtor((MgTransformOverruleBase*)overrule);
    }

    internal static void TransformOverruleImpl_Destroy(TransformOverruleImpl* impl)
    {
        TransformOverrule_dtor((MgTransformOverruleBase*)impl);
    }

    internal static void TransformOverrule_DestroyBase(OdDbTransformOverrule* overrule)
    {
        RxOverrule_Destroy((OdRxOverrule*)overrule);
    }

    #endregion

    #region Xref graph and point references

    /// <summary>
    /// The host drawing is the graph's root node, reinterpreted as an xref node.
    /// </summary>
    internal static OdDbXrefGraphNode* XrefGraph_HostDwg(OdDbXrefGraph* graph)
    {
        return (OdDbXrefGraphNode*)DbGraph_RootNode((OdDbGraph*)graph);
    }

    /// <summary>
    /// Copies the three doubles stored at offset 48 into the caller's point and returns the
    /// caller's pointer.
    /// </summary>
    internal static OdGePoint3d* OsnapPointRef_Point(OdDbOsnapPointRef* pointRef, OdGePoint3d* point)
    {
        double* source = (double*)((byte*)pointRef + 48);
        double* destination = (double*)point;
        destination[0] = source[0];
        destination[1] = source[1];
        destination[2] = source[2];
        return point;
    }

    /// <summary>
    /// Each point-reference callback reads a GCHandle from the 32-bit field at offset 4 and calls
    /// the PointRef it targets. Here x, y and z are written into pnt_wcs and eOk is returned
    /// whenever no exception is thrown.
    /// </summary>
    internal static OdResult MgdPointRef_EvalPoint(OdDbMgdPointRef* pointRef, OdGePoint3d* pnt_wcs)
    {
        IntPtr handlePtr = new IntPtr(*(int*)((byte*)pointRef + 4));
        GCHandle handle = (GCHandle)handlePtr;
        Point3d point = ((PointRef)handle.Target).EvalPoint();
        double* coords = (double*)pnt_wcs;
        coords[0] = point.x;
        coords[1] = point.y;
        coords[2] = point.z;
        return OdResult.eOk;
    }

    /// <summary>
    /// Resizes the native array to the managed count, then writes each path at the data pointer
    /// plus i * 12, so elements are 12 bytes. Example: i = 2 writes at offset 24. An empty result
    /// leaves a zero-length array. CopyIfReferenced runs before each write, and the data pointer is
    /// re-read after it.
    /// </summary>
    internal static OdResult MgdPointRef_GetEntities(OdDbMgdPointRef* pointRef, OdDbFullSubentPathArray* ents, bool getLastPtRef)
    {
        IntPtr handlePtr = new IntPtr(*(int*)((byte*)pointRef + 4));
        GCHandle handle = (GCHandle)handlePtr;
        FullSubentityPath[] paths = ((PointRef)handle.Target).GetEntities(getLastPtRef);
        DbFullSubentPathArray_Resize(ents, (uint)paths.Length);
        for (int i = 0; i < paths.Length; i++)
        {
            DbFullSubentPathArray_AssertValid(ents, (uint)i);
            DbFullSubentPathArray_CopyIfReferenced(ents);
            IntPtr item = new IntPtr(i * 12 + *(int*)ents);
            paths[i].CopyToUnmanagedObject(item);
        }
        return OdResult.eOk;
    }

    /// <summary>
    /// Forwards straight to the managed PointRef and always reports eOk.
    /// </summary>
    internal static OdResult MgdPointRef_UpdateXrefSubentPath(OdDbMgdPointRef* pointRef)
    {
        IntPtr handlePtr = new IntPtr(*(int*)((byte*)pointRef + 4));
        GCHandle handle = (GCHandle)handlePtr;
        ((PointRef)handle.Target).UpdateXrefSubentPath();
        return OdResult.eOk;
    }

    /// <summary>
    /// The native id map is wrapped by pointer in an IdMapping for the managed call.
    /// </summary>
    internal static OdResult MgdPointRef_UpdateSubentPath(OdDbMgdPointRef* pointRef, OdDbIdMapping* idMap)
    {
        IntPtr mapping = new IntPtr((void*)idMap);
        IntPtr handlePtr = new IntPtr(*(int*)((byte*)pointRef + 4));
        GCHandle handle = (GCHandle)handlePtr;
        ((PointRef)handle.Target).UpdateSubentPath(new IdMapping(mapping, false));
        return OdResult.eOk;
    }

    /// <summary>
    /// Returns the managed answer unchanged.
    /// </summary>
    internal static bool MgdPointRef_IsGeomErased(OdDbMgdPointRef* pointRef)
    {
        IntPtr handlePtr = new IntPtr(*(int*)((byte*)pointRef + 4));
        GCHandle handle = (GCHandle)handlePtr;
        return ((PointRef)handle.Target).IsGeomErased();
    }

    /// <summary>
    /// Both native id arrays are wrapped by pointer in ObjectIdCollection instances before the
    /// call.
    /// </summary>
    internal static bool MgdPointRef_IsXrefObj(OdDbMgdPointRef* pointRef, DbObjectIdArray* ids1, DbObjectIdArray* ids2, bool isMainObj)
    {
        IntPtr secondIds = new IntPtr((void*)ids2);
        IntPtr firstIds = new IntPtr((void*)ids1);
        IntPtr handlePtr = new IntPtr(*(int*)((byte*)pointRef + 4));
        GCHandle handle = (GCHandle)handlePtr;
        return ((PointRef)handle.Target).IsXrefObj(new ObjectIdCollection(firstIds, false), new ObjectIdCollection(secondIds, false), isMainObj);
    }

    /// <summary>
    /// Passes the mirror flag through to the managed object.
    /// </summary>
    internal static void MgdPointRef_UpdateDueToMirror(OdDbMgdPointRef* pointRef, bool inMirror)
    {
        IntPtr handlePtr = new IntPtr(*(int*)((byte*)pointRef + 4));
        GCHandle handle = (GCHandle)handlePtr;
        ((PointRef)handle.Target).UpdateDueToMirror(inMirror);
    }

    /// <summary>
    /// DWG in/out and DXF out write and read nothing, and DXF in reports eInvalidInput. Filers
    /// therefore carry no data for a managed point reference.
    /// </summary>
    internal static void MgdPointRef_DwgInFields(OdDbMgdPointRef* pointRef, OdDbDwgFiler* filer)
    {
    }

    internal static void MgdPointRef_DwgOutFields(OdDbMgdPointRef* pointRef, OdDbDwgFiler* filer)
    {
    }

    internal static void MgdPointRef_DxfOutFields(OdDbMgdPointRef* pointRef, OdDbDxfFiler* filer)
    {
    }

    internal static OdResult MgdPointRef_DxfInFields(OdDbMgdPointRef* pointRef, OdDbDxfFiler* filer)
    {
        return OdResult.eInvalidInput;
    }

    /// <summary>
    /// Point-reference implementations keep their counter at offset 8.
    /// </summary>
    internal static void PointRefImpl_AddRef(MgdPointRefImpl* impl)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)impl + 8));
    }

    internal static int PointRefImpl_NumRefs(MgdPointRefImpl* impl)
    {
        return RefCounterValue((OdRefCounter*)((byte*)impl + 8));
    }

    internal static void PointRefImpl_Delete(void* p)
    {
        odrxFree(p);
    }

    internal static void PointRef_Destroy(OdDbPointRef* pointRef)
    {
        RxObject_Destroy((OdRxObject*)pointRef);
    }

    /// <summary>
    /// Always runs the destructor, but frees the memory only when bit 0 of flags is set. The
    /// pointer is returned either way, and it must not be used once freed.
    /// </summary>
    internal static void* XrefFullSubentPath_Delete(OdDbXrefFullSubentPath* path, uint flags)
    {
        XrefFullSubentPath_Destroy(path);
        if ((flags & 1u) != 0u)
        {
            @delete((void*)path);
        }
        return (void*)path;
    }

    #endregion

    #region Host and system services

    /// <summary>
    /// The progress meter is embedded at offset 160 of the services object. A null services pointer
    /// yields null, and release has nothing to free because the meter is not separately allocated.
    /// </summary>
    internal static OdDbHostAppProgressMeter* ExHostAppServices_NewProgressMeter(ExHostAppServices* services)
    {
        if (services != null)
        {
            return (OdDbHostAppProgressMeter*)((byte*)services + 160);
        }
        return null;
    }

    internal static void ExHostAppServices_ReleaseProgressMeter(ExHostAppServices* services, OdDbHostAppProgressMeter* pProgressMeter)
    {
    }

    /// <summary>
    /// Deletes the block whose pointer is stored in the container's first field.
    /// </summary>
    internal static void StdContainerA_Destroy(std.agt* container)
    {
        @delete(*(void**)container);
    }

    internal static void StdContainerB_Destroy(std.agu* container)
    {
        @delete(*(void**)container);
    }

    /// <summary>
    /// The code page is read from the 32-bit field at offset 4.
    /// </summary>
    internal static OdCodePageId ExSystemServices_SystemCodePage(ExSystemServices* services)
    {
        return (OdCodePageId)(*(int*)((byte*)services + 4));
    }

    /// <summary>
    /// Both operations below are unsupported and report eInvalidInput.
    /// </summary>
    internal static OdResult ExSystemServices_UnsupportedOperation1(ExSystemServices* services)
    {
        return OdResult.eInvalidInput;
    }

    internal static OdResult ExSystemServices_UnsupportedOperation2(ExSystemServices* services)
    {
        return OdResult.eInvalidInput;
    }

    internal static void ExSystemServicesImpl_Delete(void* p)
    {
        odrxFree(p);
    }

    /// <summary>
    /// Iterators are torn down as plain OdRxObject instances.
    /// </summary>
    internal static void RxIterator_Destroy(OdRxIterator* iterator)
    {
        RxObject_Destroy((OdRxObject*)iterator);
    }

    /// <summary>
    /// Reports data present when the 32-bit field at offset 12 is non-zero.
    /// </summary>
    internal static bool ExUndoController_HasData(ExUndoController* controller)
    {
        return *(int*)((byte*)controller + 12) != 0;
    }

    #endregion
}
