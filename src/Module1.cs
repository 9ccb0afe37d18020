/*
 * Static callbacks that let native drawing-database objects call into managed handlers, plus
 * helpers that manage those native objects' memory. Each native wrapper keeps a GCHandle at a
 * fixed offset. A callback reads that slot, recovers the managed DxfFiler, FieldEvaluator,
 * GeometryOverrule or GripOverrule, turns native arguments such as points, vectors, handles and
 * arrays into managed wrappers, and forwards the call. The evaluator and overrule callbacks return
 * eOk on success, or the ErrorStatus of a caught Teigha.Runtime.Exception as an OdResult. The
 * remaining helpers adjust reference counters at fixed offsets, free memory with odrxFree, run
 * native destructors, release pointer arrays, and initialize grip-data and dimension-data fields
 * in raw memory.
 */
using System;
using System.Linq;
using Teigha.DatabaseServices;
using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.BoundaryRepresentation;
using Teigha.Colors;
using Teigha.GraphicsInterface;
using System.Runtime.InteropServices;
using System.Security;




    partial class Module1
    {
        /// <summary>
        /// Bit flags kept in the int at index 2 (byte offset 8) of an OdDbDimData. Each setter ORs
        /// its bit in to set it and ANDs with the complement to clear it, so the other bits stay as
        /// they were. For example, flags 5 (editable plus focal) after SetDimDataFocal(false)
        /// become 5 &amp; ~4 = 1.
        /// </summary>
        private const int DimEditableFlag = 1;
        private const int DimInvisibleFlag = 2;
        private const int DimFocalFlag = 4;
        private const int DimHideFlag = 8;


        /// <summary>
        /// Every DxfFiler callback finds its managed filer the same way. The second 8-byte word of
        /// the native object holds a GCHandle stored as an IntPtr. Casting it back to GCHandle and
        /// reading Target gives the DxfFiler. The int group code is cast straight to DxfCode, and
        /// U1 marshalling makes the bool a single byte.
        /// </summary>
        unsafe internal static void DxfFilerWriteBoolean(OdMgDxfFiler* pThis, int groupCode, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // (long*)pThis + 1 points at byte offset 8, the slot that holds the handle.
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteBoolean((DxfCode)groupCode, value);
        }
        /// <summary>
        /// Copies numBytes bytes from the native buffer into a new managed array before forwarding,
        /// so the filer only ever gets managed data. With numBytes 0 the array is empty and the
        /// loop does not run.
        /// </summary>
        unsafe internal static void DxfFilerWriteBytes(OdMgDxfFiler* pThis, int groupCode, byte* buffer, uint numBytes)
        {
            byte[] buffer_arr = new byte[(int)(numBytes)];
            {
                uint pos = 0;
                uint len = numBytes;
                // len counts down while pos counts up, so numBytes 3 copies indices 0, 1 and 2 in
                // order.
                while (len > 0)
                {
                    buffer_arr[pos] = *(byte*)(pos + (byte*)(buffer));
                    --len;
                    ++pos;
                }
            }
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteBytes((DxfCode)groupCode, buffer_arr);
        }
        /// <summary>
        /// The signed byte is reinterpreted by the (byte) cast, so -1 arrives as 255. This method
        /// and the UInt8 one both end in WriteByte.
        /// </summary>
        unsafe internal static void DxfFilerWriteInt8(OdMgDxfFiler* pThis, int groupCode, sbyte value)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteByte((DxfCode)groupCode, (byte)value);
        }
        unsafe internal static void DxfFilerWriteUInt8(OdMgDxfFiler* pThis, int groupCode, byte value)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteByte((DxfCode)groupCode, value);
        }
        unsafe internal static void DxfFilerWriteInt16(OdMgDxfFiler* pThis, int groupCode, short value)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteInt16((DxfCode)groupCode, value);
        }
        unsafe internal static void DxfFilerWriteUInt16(OdMgDxfFiler* pThis, int groupCode, ushort value)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteUInt16((DxfCode)groupCode, value);
        }
        unsafe internal static void DxfFilerWriteInt32(OdMgDxfFiler* pThis, int groupCode, int value)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteInt32((DxfCode)groupCode, value);
        }
        unsafe internal static void DxfFilerWriteUInt32(OdMgDxfFiler* pThis, int groupCode, uint value)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteUInt32((DxfCode)groupCode, value);
        }
        unsafe internal static void DxfFilerWriteInt64(OdMgDxfFiler* pThis, int groupCode, long value)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteInt64((DxfCode)groupCode, value);
        }
        unsafe internal static void DxfFilerWriteUInt64(OdMgDxfFiler* pThis, int groupCode, ulong value)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteUInt64((DxfCode)groupCode, value);
        }
        /// <summary>
        /// The precision argument is passed through unchanged. The point, vector, scale and angle
        /// writers below do the same.
        /// </summary>
        unsafe internal static void DxfFilerWriteDouble(OdMgDxfFiler* pThis, int groupCode, double value, int precision)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteDouble((DxfCode)groupCode, value, precision);
        }
        /// <summary>
        /// The native 2D point is read as two consecutive doubles, x then y, starting at the
        /// pointer.
        /// </summary>
        unsafe internal static void DxfFilerWritePoint2d(OdMgDxfFiler* pThis, int groupCode, /* const-ref */ OdGePoint2d* value, int precision)
        {
            Teigha.Geometry.Point2d value_cs;
            {
                value_cs = new Teigha.Geometry.Point2d(*(double*)value, *((double*)value + 1));
            }
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WritePoint2d((DxfCode)groupCode, value_cs, precision);
        }
        unsafe internal static void DxfFilerWritePoint3d(OdMgDxfFiler* pThis, int groupCode, /* const-ref */ OdGePoint3d* value, int precision)
        {
            // Unlike the 2D case, the 3D point is built by the Point3d constructor that takes the
            // native pointer directly.
            Teigha.Geometry.Point3d value_cs = new Teigha.Geometry.Point3d(value);
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WritePoint3d((DxfCode)groupCode, value_cs, precision);
        }
        unsafe internal static void DxfFilerWriteVector2d(OdMgDxfFiler* pThis, int groupCode, /* const-ref */ OdGeVector2d* value, int precision)
        {
            Teigha.Geometry.Vector2d value_cs;
            {
                value_cs = new Teigha.Geometry.Vector2d(*(double*)value, *((double*)value + 1));
            }
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteVector2d((DxfCode)groupCode, value_cs, precision);
        }
        unsafe internal static void DxfFilerWriteVector3d(OdMgDxfFiler* pThis, int groupCode, /* const-ref */ OdGeVector3d* value, int precision)
        {
            Teigha.Geometry.Vector3d value_cs = new Teigha.Geometry.Vector3d(value);
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteVector3d((DxfCode)groupCode, value_cs, precision);
        }
        /// <summary>
        /// The three scale factors are read as three consecutive doubles at the pointer.
        /// </summary>
        unsafe internal static void DxfFilerWriteScale3d(OdMgDxfFiler* pThis, int groupCode, /* const-ref */ OdGeScale3d* value, int precision)
        {
            Teigha.Geometry.Scale3d value_cs;
            {
                value_cs = new Teigha.Geometry.Scale3d(*(double*)value, *((double*)value + 1), *((double*)value + 2));
            }
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteScale3d((DxfCode)groupCode, value_cs, precision);
        }
        /// <summary>
        /// The managed filer status is returned to native code by casting it to OdResult.
        /// </summary>
        unsafe internal static OdResult DxfFilerFilerStatus(OdMgDxfFiler* pThis)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            return (OdResult)((DxfFiler)gch.Target).FilerStatus;
        }
        unsafe internal static void DxfFilerResetFilerStatus(OdMgDxfFiler* pThis)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).ResetFilerStatus();
        }
        /// <summary>
        /// Splits the managed FullDwgVersion in two. MajorVersion becomes the return value.
        /// MinorVersion is written through pMaintReleaseVer only when the caller passed a non-null
        /// pointer, so a null pointer asks for the major version alone.
        /// </summary>
        unsafe internal static OdDb.DwgVersion DxfFilerDwgVersion(OdMgDxfFiler* pThis, OdDb.MaintReleaseVer* pMaintReleaseVer)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            FullDwgVersion sRet = ((DxfFiler)gch.Target).DwgVersion;
            if (pMaintReleaseVer != null)
                *pMaintReleaseVer = (OdDb.MaintReleaseVer)sRet.MinorVersion;
            return (OdDb.DwgVersion)sRet.MajorVersion;
        }
        /// <summary>
        /// Returns the native pointer behind the filer's managed Database through UnmanagedObject,
        /// or a null pointer when the filer has no database.
        /// </summary>
        unsafe internal static OdDbDatabase* DxfFilerDatabase(OdMgDxfFiler* pThis)
        {
            Database database;
            {
                IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
                GCHandle gch = (GCHandle)thisHandle;
                database = ((DxfFiler)gch.Target).Database;
            }

            if (database != null)
            {
                return (OdDbDatabase*)(void*)database.UnmanagedObject;
            }
            return (OdDbDatabase*)null;
        }
        unsafe internal static void DxfFilerWriteHandle(OdMgDxfFiler* pThis, int groupCode, /* const-ref */ OdDbHandle* value)
        {
            // The managed Handle is built from the native handle pointer before the filer is
            // looked up.
            Teigha.DatabaseServices.Handle value_cs = new Teigha.DatabaseServices.Handle(value);
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteHandle((DxfCode)groupCode, value_cs);
        }
        unsafe internal static void DxfFilerWriteAngle(OdMgDxfFiler* pThis, int groupCode, double value, int precision)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteAngle((DxfCode)groupCode, value, precision);
        }
        /// <summary>
        /// The three At... queries return the managed flags marshalled as one-byte booleans for the
        /// native side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe internal static bool DxfFilerAtEndOfFile(OdMgDxfFiler* pThis)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            return ((DxfFiler)gch.Target).AtEndOfFile;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe internal static bool DxfFilerAtExtendedData(OdMgDxfFiler* pThis)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            return ((DxfFiler)gch.Target).AtExtendedData;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe internal static bool DxfFilerAtEndOfObject(OdMgDxfFiler* pThis)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            return ((DxfFiler)gch.Target).AtEndOfObject;
        }
        /// <summary>
        /// The get and set callbacks both go straight to the filer's Precision property, measured
        /// in decimal digits.
        /// </summary>
        unsafe internal static int DxfFilerGetPrecision(OdMgDxfFiler* pThis)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            return ((DxfFiler)gch.Target).Precision;
        }
        unsafe internal static void DxfFilerSetPrecision(OdMgDxfFiler* pThis, int decimalDigits)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).Precision = decimalDigits;
        }
        /// <summary>
        /// A null result buffer makes the call do nothing: no wrapper is created and the filer is
        /// not looked up.
        /// </summary>
        unsafe internal static void DxfFilerWriteResultBuffer(OdMgDxfFiler* pThis, OdResBuf* pRb)
        {
            if (pRb != null)
            {
                Teigha.DatabaseServices.ResultBuffer pRb_wrap = new Teigha.DatabaseServices.ResultBuffer(new IntPtr((void*)pRb), true);
                IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
                GCHandle gch = (GCHandle)thisHandle;
                ((DxfFiler)gch.Target).WriteResultBuffer(pRb_wrap);
            }
        }
        unsafe internal static void DxfFilerWriteXDataStart(OdMgDxfFiler* pThis)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).WriteXDataStart();
        }
        unsafe internal static void DxfFilerPushBackItem(OdMgDxfFiler* pThis)
        {
            IntPtr thisHandle = new IntPtr(*((long*)pThis + 1));
            GCHandle gch = (GCHandle)thisHandle;
            ((DxfFiler)gch.Target).PushBackItem();
        }
        /// <summary>
        /// The reference counter sits at byte offset 8 of the impl object, and AddRef and Release
        /// both address it there. Release returns whatever OdRefCounter_release reports, cast to
        /// int.
        /// </summary>
        unsafe internal static void DxfFilerAddRef(OdMgDxfFilerImpl* pThis)
        {
            OdRefCounter_addRef((OdRefCounter*)((byte*)pThis + 8));
        }
        unsafe internal static int DxfFilerRelease(OdMgDxfFilerImpl* pThis)
        {
            return (int)OdRefCounter_release((OdRefCounter*)((byte*)pThis + 8));
        }
        /// <summary>
        /// Frees the raw block with odrxFree, the same allocator family used by odrxAlloc further
        /// down.
        /// </summary>
        unsafe internal static void DxfFilerFree(void* p)
        {
            odrxFree(p);
        }
        /// <summary>
        /// Runs the OdMgDxfFiler destructor on the impl pointer. The memory itself is released
        /// separately through the Free callback.
        /// </summary>
        unsafe internal static void DxfFilerDelete(OdMgDxfFilerImpl* pThis)
        {
            OdMgDxfFiler_dtor((OdMgDxfFiler*)pThis);
        }


        unsafe internal static void SetDimDataFocal(OdDbDimData* pThis,
            [MarshalAs(UnmanagedType.U1)] bool focal)
        {
            if (focal)
            {
                *((int*)pThis + 2) |= DimFocalFlag;
            }
            else
            {
                *((int*)pThis + 2) &= ~DimFocalFlag;
            }

        }


        unsafe internal static void SetDimDataEditable(OdDbDimData* pThis,
            [MarshalAs(UnmanagedType.U1)] bool editable)
        {
            if (editable)
            {
                *((int*)pThis + 2) |= DimEditableFlag;
            }
            else
            {
                *((int*)pThis + 2) &= ~DimEditableFlag;
            }

        }


        unsafe internal static void SetDimDataInvisible(OdDbDimData* pThis,
            [MarshalAs(UnmanagedType.U1)] bool invisible)
        {
            if (invisible)
            {
                *((int*)pThis + 2) |= DimInvisibleFlag;
            }
            else
            {
                *((int*)pThis + 2) &= ~DimInvisibleFlag;
            }

        }


        unsafe internal static void SetDimDataHide(OdDbDimData* pThis,
            [MarshalAs(UnmanagedType.U1)] bool hide)
        {
            if (hide)
            {
                *((int*)pThis + 2) |= DimHideFlag;
            }
            else
            {
                *((int*)pThis + 2) &= ~DimHideFlag;
            }

        }


        /// <summary>
        /// Reads the data pointer and length first, then hands both to DimDataArrayDestroy along
        /// with the array. The same pattern appears for graph nodes and grip data.
        /// </summary>
        unsafe internal static void ReleaseDimDataArray(OdDbDimDataPtrArray* pThis)
        {
            OdDbDimData** ppdata;
            {
                ppdata = DimDataArrayData(pThis);
            }


            DimDataArrayDestroy(pThis, DimDataArrayLength(pThis), ppdata);
        }

        /// <summary>
        /// Clears the first int of the smart pointer so that RxObjectPtrAssign starts from an empty
        /// slot rather than uninitialized memory. It returns pThis so the call can act as a
        /// constructor.
        /// </summary>
        unsafe internal static OdRxObjectPtr* ConstructRxObjectPtr(OdRxObjectPtr* pThis, OdRxObject* pObject)
        {
            *(int*)pThis = 0;
            RxObjectPtrAssign(pThis, pObject);
            return pThis;
        }
        unsafe internal static void DestroyFieldValue(OdFieldValue* pThis)
        {
            // A field value is destroyed by running the OdValue destructor on the same address.
            OdValue_dtor((OdValue*)pThis);
        }
        /// <summary>
        /// Recovers the managed FieldEvaluator through the GC root at byte offset 4 of the native
        /// evaluator and wraps the native field with RXObject.Create. Only Teigha.Runtime.Exception
        /// is turned into its ErrorStatus; other exception types are not caught here.
        /// </summary>
        unsafe internal static OdResult FieldEvaluatorInitialize(OdMgFieldEvaluator* pThis, OdDbField* pField)
        {
            try
            {
                {
                    GetFieldEvaluator(
                        (FieldEvaluatorGcRoot*)((byte*)pThis + 4)
                        ).Initialize((Field)RXObject.Create((OdRxObject*)pField));
                }
                return OdResult.eOk;
            }
            catch (Teigha.Runtime.Exception ex)
            {
                return (OdResult)ex.ErrorStatus;
            }
        }
        unsafe internal static OdResult FieldEvaluatorCompile(OdMgFieldEvaluator* pThis, OdDbField* pField, OdDbDatabase* pDb, OdFdFieldResult* pResult)
        {
            // The FieldResultImp wrapper is built before the try block, so an exception thrown
            // while constructing it is not converted into an OdResult.
            Teigha.DatabaseServices.FieldResultImp pResult_wrap = new Teigha.DatabaseServices.FieldResultImp(pResult);
            try
            {
                {
                    GetFieldEvaluator(
                        (FieldEvaluatorGcRoot*)((byte*)pThis + 4)
                        ).Compile((Field)RXObject.Create((OdRxObject*)pField), (Database)RXObject.Create((OdRxObject*)pDb), pResult_wrap);
                }
                return OdResult.eOk;
            }
            catch (Teigha.Runtime.Exception ex)
            {
                return (OdResult)ex.ErrorStatus;
            }

        }
        /// <summary>
        /// Works like Compile but also forwards the nContext value unchanged.
        /// </summary>
        unsafe internal static OdResult FieldEvaluatorEvaluate(OdMgFieldEvaluator* pThis, OdDbField* pField, int nContext, OdDbDatabase* pDb, OdFdFieldResult* pResult)
        {
            Teigha.DatabaseServices.FieldResultImp pResult_wrap = new Teigha.DatabaseServices.FieldResultImp(pResult);
            try
            {
                {
                    GetFieldEvaluator(
                        (FieldEvaluatorGcRoot*)((byte*)pThis + 4)
                        ).Evaluate((Field)RXObject.Create((OdRxObject*)pField), nContext, (Database)RXObject.Create((OdRxObject*)pDb), pResult_wrap);
                }
                return OdResult.eOk;
            }
            catch (Teigha.Runtime.Exception ex)
            {
                return (OdResult)ex.ErrorStatus;
            }
        }
        /// <summary>
        /// A growLength of 0 is replaced by 8. For example, physicalLength 4 with growLength 0
        /// calls FieldValueArrayAllocate(4, 8). The array's first int is set to the address 16
        /// bytes past the block that the allocator returns.
        /// </summary>
        unsafe internal static OdFieldValueArray* ConstructFieldValueArray(OdFieldValueArray* pThis, uint physicalLength, int growLength)
        {
            *(int*)pThis = 0;
            if (growLength == 0)
            {
                growLength = 8;
            }
            *(int*)pThis = (int)((byte*)FieldValueArrayAllocate(physicalLength, growLength) + 16);
            return pThis;
        }
        /// <summary>
        /// Reads the handle as a 32-bit int at the GC root, unlike the 64-bit reads used for the
        /// filer and the overrules.
        /// </summary>
        [SecuritySafeCritical]
        unsafe internal static Teigha.DatabaseServices.FieldEvaluator GetFieldEvaluator(FieldEvaluatorGcRoot* pThis)
        {
            IntPtr thisHandle = new IntPtr(*(int*)pThis);
            GCHandle gch = (GCHandle)thisHandle;
            return (Teigha.DatabaseServices.FieldEvaluator)gch.Target;
        }

        unsafe internal static void FieldEvaluatorAddRef(OdMgFieldEvaluatorImpl* pThis)
        {
            OdRefCounter_addRef((OdRefCounter*)((byte*)pThis + 8));
        }
        unsafe internal static int FieldEvaluatorRelease(OdMgFieldEvaluatorImpl* pThis)
        {
            return (int)OdRefCounter_release((OdRefCounter*)((byte*)pThis + 8));
        }

        unsafe internal static void FieldEvaluatorLoaderAddRef(OdFdFieldEvaluatorLoaderImpl* pThis)
        {
            OdRefCounter_addRef((OdRefCounter*)((byte*)pThis + 8));
        }
        unsafe internal static int FieldEvaluatorLoaderRelease(OdFdFieldEvaluatorLoaderImpl* pThis)
        {
            return (int)OdRefCounter_release((OdRefCounter*)((byte*)pThis + 8));
        }
        unsafe internal static void FieldEvaluatorFree(void* p)
        {
            odrxFree(p);
        }
        unsafe internal static void FieldEvaluatorLoaderFree(void* p)
        {
            odrxFree(p);
        }
        unsafe internal static void DestroyFieldEvaluator(OdFdFieldEvaluator* pThis)
        {
            OdRxObject_dtor((OdRxObject*)pThis);
        }
        unsafe internal static void DestroyFieldEvaluatorLoader(OdFdFieldEvaluatorLoader* pThis)
        {
            OdRxObject_dtor((OdRxObject*)pThis);
        }
        /// <summary>
        /// The managed GeometryOverrule is recovered from the handle at byte offset 20 of the
        /// native overrule. The native point array is wrapped in a Point3dCollection so the managed
        /// code works on it directly, and the GS markers are passed as IntPtr values.
        /// </summary>
        unsafe internal static OdResult GeometryOverruleIntersectWith(MgGeometryOverrule* pThis, OdDbEntity* pThisEnt, OdDbEntity* pEnt, OdDb.Intersect intType, OdGePoint3dArray* points, int thisGsMarker, int otherGsMarker)
        {
            try
            {
                {
                    GetGeometryOverrule(
                        (GeometryOverruleGCHandle*)((byte*)pThis + 20)
                        ).IntersectWith((Teigha.DatabaseServices.Entity)RXObject.Create((OdRxObject*)pThisEnt), (Teigha.DatabaseServices.Entity)RXObject.Create((OdRxObject*)pEnt), (Teigha.DatabaseServices.Intersect)intType, new Teigha.Geometry.Point3dCollection(new IntPtr((void*)points), false), new IntPtr(thisGsMarker), new IntPtr(otherGsMarker));
                }
                return OdResult.eOk;
            }
            catch (Teigha.Runtime.Exception ex)
            {
                return (OdResult)ex.ErrorStatus;
            }
        }
        /// <summary>
        /// This overload also wraps the native projection plane with Plane.Create before
        /// forwarding.
        /// </summary>
        unsafe internal static OdResult GeometryOverruleIntersectWith(MgGeometryOverrule* pThis, OdDbEntity* pThisEnt, OdDbEntity* pEnt, OdDb.Intersect intType, OdGePlane* projPlane, OdGePoint3dArray* points, int thisGsMarker, int otherGsMarker)
        {
            try
            {
                {
                    GetGeometryOverrule(
                        (GeometryOverruleGCHandle*)((byte*)pThis + 20)
                        ).IntersectWith((Teigha.DatabaseServices.Entity)RXObject.Create((OdRxObject*)pThisEnt), (Teigha.DatabaseServices.Entity)RXObject.Create((OdRxObject*)pEnt), (Teigha.DatabaseServices.Intersect)intType, Teigha.Geometry.Plane.Create(new IntPtr((void*)projPlane), false), new Teigha.Geometry.Point3dCollection(new IntPtr((void*)points), false), new IntPtr(thisGsMarker), new IntPtr(otherGsMarker));
                }
                return OdResult.eOk;
            }
            catch (Teigha.Runtime.Exception ex)
            {
                return (OdResult)ex.ErrorStatus;
            }
        }
        /// <summary>
        /// The Base... variants call the native OdDbGeometryOverrule implementation directly and
        /// never reach the managed overrule.
        /// </summary>
        unsafe internal static OdResult GeometryOverruleBaseIntersectWith(MgGeometryOverrule* pThis, OdDbEntity* pThisEnt, OdDbEntity* pEnt, OdDb.Intersect intType, OdGePoint3dArray* points, int thisGsMarker, int otherGsMarker)
        {
            return OdDbGeometryOverrule_intersectWith((OdDbGeometryOverrule*)pThis, pThisEnt, pEnt, intType, points, thisGsMarker, otherGsMarker);
        }
        unsafe internal static OdResult GeometryOverruleBaseIntersectWith(MgGeometryOverrule* pThis, OdDbEntity* pThisEnt, OdDbEntity* pEnt, OdDb.Intersect intType, OdGePlane* projPlane, OdGePoint3dArray* points, int thisGsMarker, int otherGsMarker)
        {
            return OdDbGeometryOverrule_intersectWith((OdDbGeometryOverrule*)pThis, pThisEnt, pEnt, intType, projPlane, points, thisGsMarker, otherGsMarker);
        }
        unsafe internal static OdResult GeometryOverruleBaseGetGeomExtents(MgGeometryOverrule* pThis, OdDbEntity* pSubject, OdGeExtents3d* extents)
        {
            return OdDbGeometryOverrule_getGeomExtents((OdDbGeometryOverrule*)pThis, pSubject, extents);
        }
        /// <summary>
        /// Reads a 64-bit value at the handle slot and casts it back to a GCHandle to get the
        /// managed overrule.
        /// </summary>
        [SecuritySafeCritical]
        unsafe internal static Teigha.DatabaseServices.GeometryOverrule GetGeometryOverrule(GeometryOverruleGCHandle* pThis)
        {
            IntPtr thisHandle = new IntPtr(*(long*)pThis);
            GCHandle gch = (GCHandle)thisHandle;
            return (Teigha.DatabaseServices.GeometryOverrule)gch.Target;
        }

        /// <summary>
        /// The geometry overrule impl keeps its reference counter at byte offset 24, not 8 as in
        /// the filer and evaluator objects.
        /// </summary>
        unsafe internal static void GeometryOverruleAddRef(GeometryOverruleImpl* pThis)
        {
            OdRefCounter_addRef((OdRefCounter*)((byte*)pThis + 24));
        }
        unsafe internal static int GeometryOverruleRelease(GeometryOverruleImpl* pThis)
        {
            return (int)OdRefCounter_release((OdRefCounter*)((byte*)pThis + 24));
        }
        unsafe internal static void GeometryOverruleFree(void* p)
        {
            odrxFree(p);
        }
        /// <summary>
        /// The MgGeometryOverrule path and the GeometryOverruleImpl path both run the same
        /// GeometryOverrule destructor through the MgGeometryOverruleBase view.
        /// </summary>
        unsafe internal static void DeleteMgGeometryOverrule(MgGeometryOverrule* pThis)
        {
            GeometryOverrule_dtor((MgGeometryOverruleBase*)pThis);
        }
        unsafe internal static void DeleteGeometryOverrule(GeometryOverruleImpl* pThis)
        {
            GeometryOverrule_dtor((MgGeometryOverruleBase*)pThis);
        }
        /// <summary>
        /// A plain OdDbGeometryOverrule is torn down with the base OdRxOverrule destructor.
        /// </summary>
        unsafe internal static void DestroyDbGeometryOverrule(OdDbGeometryOverrule* pThis)
        {
            OdRxOverrule_dtor((OdRxOverrule*)pThis);
        }
        /// <summary>
        /// Fetches the data pointer, then the length, and passes both to GraphNodeArrayDestroy.
        /// </summary>
        unsafe internal static void ReleaseGraphNodeArray(OdDbGraphNodePtrArray* pThis)
        {
            OdDbGraphNode** ppdata = GraphNodeArrayData(pThis);
            GraphNodeArrayDestroy(pThis, GraphNodeArrayLength(pThis), ppdata);
        }
        unsafe internal static void GripDataFree(void* p)
        {
            odrxFree(p);
        }
        /// <summary>
        /// Zeroes a grip-data object in place. The first two ints are set to 0, then three doubles
        /// at bytes 8 to 31 (a point), then twelve ints at offsets 32, 36, and so on up to 76,
        /// which covers bytes 32 to 79. It returns pThis so the call can serve as a constructor.
        /// </summary>
        unsafe internal static OdDbGripData* InitGripData(OdDbGripData* pThis)
        {
            *(int*)pThis = 0;
            *((int*)pThis + 1) = 0;
            {
                double* point = (double*)((byte*)pThis + 8);
                point[0] = 0.0;
                point[1] = 0.0;
                point[2] = 0.0;
            }
            // Offsets 32 to 76 in steps of 4 give (76-32)/4+1 = 12 ints.
            for (int offset = 32; offset <= 76; offset += 4)
            {
                *(int*)((byte*)pThis + offset) = 0;
            }
            return pThis;
        }
        unsafe internal static void ReleaseGripDataArray(NativeGripDataArrayHandle* pThis)
        {
            OdDbGripDataPtr* pdata = GripDataArrayData(pThis);
            GripDataArrayDestroy(pThis, GripDataArrayLength(pThis), pdata);
        }
        /// <summary>
        /// Builds a counted pointer from two ints: the first holds the object and the second points
        /// to a separately allocated 4-byte count. The second int is zeroed first, so a null object
        /// ends with no counter. A non-null object gets a new count of 1.
        /// </summary>
        unsafe internal static OdDbGripDataPtr* ConstructGripDataPtr(OdDbGripDataPtr* pThis, OdDbGripData* pObject)
        {
            *(int*)((byte*)pThis + 4) = 0;
            *(int*)pThis = (int)pObject;
            if (pObject != null)
            {
                uint* pLen = (uint*)odrxAlloc(4 /* sizeof(*pLen) */);
                *((int*)pThis + 1) = (int)pLen;
                *(uint*)pLen = 1;
            }
            return pThis;
        }
        /// <summary>
        /// Copies numObjects 8-byte elements and handles overlap. When the destination starts after
        /// the source and inside the source range, it copies backwards from the last element so
        /// that each source element is read before it is overwritten. Every other case goes to
        /// CopyUninitializedGripData. For example, with the source at 0, the destination at 8 and 3
        /// elements, uiLen is 24, and the copies run 24←16, 16←8, then 8←0.
        /// </summary>
        unsafe internal static void CopyGripDataRange(OdDbGripDataPtr* pDestination, OdDbGripDataPtr* pSource, uint numObjects)
        {
            if (pDestination > pSource)
            {
                {
                    uint uiLen = (uint)(numObjects * 8);
                    if (pDestination < (OdDbGripDataPtr*)((byte*)pSource + uiLen))
                    {
                        // If the ranges overlap but numObjects is 0, the method returns without
                        // copying anything.
                        if (numObjects != 0)
                        {
                            OdDbGripDataPtr* pPosDst = (OdDbGripDataPtr*)((byte*)pDestination + uiLen);
                            // iAdd is the signed distance from each destination element back to
                            // its matching source element. It is -8 in the example above.
                            int iAdd = (int)((byte*)pSource - (byte*)pDestination);
                            do
                            {
                                --numObjects;
                                pPosDst = (OdDbGripDataPtr*)((byte*)pPosDst - 8);
                                CopyConstructGripData(pPosDst, ((OdDbGripDataPtr*)(iAdd + (byte*)pPosDst)));
                            }

                            while (numObjects != 0);
                        }

                        return;
                    }
                }
            }
            CopyUninitializedGripData(pDestination, pSource, numObjects);
        }
        /// <summary>
        /// Zeroes both ints of a non-null counted pointer, and does nothing to a null one. If an
        /// exception stops the zeroing before cleared is set, the finally block passes the original
        /// and current pointers to delete.
        /// </summary>
        unsafe internal static void ClearGripDataPtr(OdDbGripDataPtr* pObject)
        {
            OdDbGripDataPtr* original = pObject;
            bool cleared = false;
            try
            {
                if (pObject != null)
                {
                    *(int*)pObject = 0;
                    *((int*)pObject + 1) = 0;
                }
                cleared = true;
            }

            finally
            {
                if (!cleared)
                {
                    delete((void*)original, (void*)pObject);
                }
            }
        }
        /// <summary>
        /// The managed GripOverrule is recovered from the handle at byte offset 20 of the native
        /// overrule. This overload passes null for both IntegerCollection arguments.
        /// </summary>
        unsafe internal static OdResult GripOverruleGetGripPoints(MgGripOverrule* pThis, OdDbEntity* pSubject, OdGePoint3dArray* gripPoints)
        {
            try
            {
                {
                    GetGripOverrule(
                        (GripOverruleGCHandle*)((byte*)pThis + 20)
                        ).GetGripPoints((Teigha.DatabaseServices.Entity)RXObject.Create((OdRxObject*)pSubject), new Teigha.Geometry.Point3dCollection(new IntPtr((void*)gripPoints), false), (Teigha.Geometry.IntegerCollection)null, (Teigha.Geometry.IntegerCollection)null);
                }
                return OdResult.eOk;
            }
            catch (Teigha.Runtime.Exception ex)
            {
                return (OdResult)ex.ErrorStatus;
            }
        }
        unsafe internal static OdResult GripOverruleGetGripPoints(MgGripOverrule* pThis, OdDbEntity* pSubject, NativeGripDataArrayHandle* gripsData, double curViewUnitSize, int gripSize, OdGeVector3d* curViewDir, int bitFlags)
        {
            try
            {
                // The view-direction vector is converted inside the try block, so a Teigha
                // exception thrown here also comes back as an OdResult. bitFlags is cast straight
                // to GetGripPointsFlags.
                Teigha.Geometry.Vector3d curViewDir_cs = new Teigha.Geometry.Vector3d(curViewDir);
                {
                    GetGripOverrule(
                        (GripOverruleGCHandle*)((byte*)pThis + 20)
                        ).GetGripPoints((Teigha.DatabaseServices.Entity)RXObject.Create((OdRxObject*)pSubject), new Teigha.DatabaseServices.GripDataCollection(gripsData), curViewUnitSize, gripSize, curViewDir_cs, (GetGripPointsFlags)bitFlags);
                }
                return OdResult.eOk;
            }
            catch (Teigha.Runtime.Exception ex)
            {
                return (OdResult)ex.ErrorStatus;
            }
        }
        /// <summary>
        /// The offset vector is copied into a managed Vector3d, the native grip array is wrapped as
        /// a GripDataCollection, and bitFlags is cast to MoveGripPointsFlags.
        /// </summary>
        unsafe internal static OdResult GripOverruleMoveGripPointsAt(MgGripOverrule* pThis, OdDbEntity* pSubject, NativeGripDataArrayHandle* grips, /* const-noref */ OdGeVector3d* offset, int bitFlags)
        {
            try
            {
                Teigha.Geometry.Vector3d offset_cs = new Teigha.Geometry.Vector3d(offset);
                {
                    GetGripOverrule(
                        (GripOverruleGCHandle*)((byte*)pThis + 20)
                        ).MoveGripPointsAt((Teigha.DatabaseServices.Entity)RXObject.Create((OdRxObject*)pSubject), new Teigha.DatabaseServices.GripDataCollection(grips), offset_cs, (MoveGripPointsFlags)bitFlags);
                }
                return OdResult.eOk;
            }
            catch (Teigha.Runtime.Exception ex)
            {
                return (OdResult)ex.ErrorStatus;
            }
        }
        /// <summary>
        /// The native stretch-point array is wrapped in a Point3dCollection, which the managed
        /// overrule works on directly.
        /// </summary>
        unsafe internal static OdResult GripOverruleGetStretchPoints(MgGripOverrule* pThis, OdDbEntity* pSubject, OdGePoint3dArray* stretchPoints)
        {
            try
            {
                {
                    GetGripOverrule(
                        (GripOverruleGCHandle*)((byte*)pThis + 20)
                        ).GetStretchPoints((Teigha.DatabaseServices.Entity)RXObject.Create((OdRxObject*)pSubject), new Teigha.Geometry.Point3dCollection(new IntPtr((void*)stretchPoints), false));
                }
                return OdResult.eOk;
            }
            catch (Teigha.Runtime.Exception ex)
            {
                return (OdResult)ex.ErrorStatus;
            }
        }
    }
