/*
 * Static callbacks through which native drawing and database code reaches managed objects it
 * shares with this layer. Many native wrapper structures hold a GCHandle at a fixed byte offset.
 * The callbacks read that handle, recover the managed StreamBuf, Context, Drawable, overrule,
 * traits or light object, and forward the call, wrapping native arguments in managed wrappers.
 * Companion AddRef, Release, Free and Destroy helpers work on each structure's reference counter
 * and native teardown routine at the offsets that structure uses. Subentity-overrule callbacks
 * turn Teigha exceptions into OdResult codes, and their Base variants go straight to the native
 * default implementations.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.GraphicsInterface;
using Teigha.Runtime;

internal partial class Module1
{
    /// <summary>
    /// Reads the GCHandle stored as a 32-bit value four bytes into the native stream object and
    /// returns the ShareMode of the StreamBuf it targets.
    /// </summary>
    internal static unsafe uint StreamBufShareMode(OdMgStreamBuf* a)
    {
        return ((StreamBuf)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)a+4))).Target).ShareMode;
    }
    /// <summary>
    /// Here the handle is the first 32-bit value of the structure itself, with no offset.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe StreamBuf StreamBufFromHandle(StreamBufGCHandle* a)
    {
        return (StreamBuf)GCHandle.FromIntPtr(new IntPtr(*(int*)a)).Target;
    }
    /// <summary>
    /// The reference counter sits eight bytes into the implementation object; the Drawable and
    /// overrule variants below use offsets 12 and 24 instead.
    /// </summary>
    internal static unsafe void StreamBufImplAddRef(StreamBufImpl* a)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)a+8));
    }
    /// <summary>
    /// Returns the value RefCounterValue gives for the same counter that AddRef increments.
    /// </summary>
    internal static unsafe int StreamBufImplRelease(StreamBufImpl* a)
    {
        return RefCounterValue((OdRefCounter*)((byte*)a+8));
    }
    /// <summary>
    /// Releases the raw block through the native odrxFree routine rather than through the managed
    /// heap.
    /// </summary>
    internal static unsafe void StreamBufImplFree(void* p)
    {
        odrxFree(p);
    }
    /// <summary>
    /// Runs the native OdRxObject teardown on the base part of the stream buffer.
    /// </summary>
    internal static unsafe void StreamBufBaseDestroy(OdStreamBuf* a)
    {
        RxObject_Destroy((OdRxObject*)a);
    }
    /// <summary>
    /// Resolves the Context handle at offset 4 and returns the native object behind its Database,
    /// so native drawing code sees the same database the managed context exposes.
    /// </summary>
    internal static unsafe OdRxObject* ContextDatabase(OdMgContext* a)
    {
        return (OdRxObject*)((Context)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)a+4))).Target).Database.GetImpObj();
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ContextIsPlotGeneration(OdMgContext* a)
    {
        return ((Context)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)a+4))).Target).IsPlotGeneration;
    }
    internal static unsafe void ContextImplAddRef(ContextImpl* a)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)a+8));
    }
    internal static unsafe int ContextImplRelease(ContextImpl* a)
    {
        return RefCounterValue((OdRefCounter*)((byte*)a+8));
    }
    internal static unsafe void ContextImplFree(void* p)
    {
        odrxFree(p);
    }
    internal static unsafe void ContextBaseDestroy(OdGiContext* a)
    {
        RxObject_Destroy((OdRxObject*)a);
    }
    /// <summary>
    /// Managed drawables report themselves as non-persistent, which agrees with DrawableId
    /// returning null: there is no database object id to hand back.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DrawableIsPersistent(OdMgGiDrawable* a)
    {
        return false;
    }
    internal static unsafe OdDbStub* DrawableId(OdMgGiDrawable* a)
    {
        return null;
    }
    /// <summary>
    /// Stores the graphics-system cache pointer as a 64-bit value at offset 16; DrawableGsNode
    /// reads the same slot, so both must agree on offset and width.
    /// </summary>
    internal static unsafe void DrawableSetGsNode(OdMgGiDrawable* a, OdGsCache* pGsNode)
    {
        *(long*)((byte*)a+16) = (long)pGsNode;
    }
    internal static unsafe OdGsCache* DrawableGsNode(OdMgGiDrawable* a)
    {
        return (OdGsCache*)*(long*)((byte*)a+16);
    }
    /// <summary>
    /// Chooses the wrapper by the runtime class of traits: a sub-entity traits object reaches the
    /// managed SubSetAttributes as an ImpSubEntityTraits, anything else as a plain
    /// ImpDrawableTraits. The drawable's own handle sits at offset 8 and is read as a full IntPtr.
    /// </summary>
    internal static unsafe uint DrawableSetAttributes(OdMgGiDrawable* a, OdGiDrawableTraits* traits)
    {
        if (RxObject_IsKindOf((OdRxObject*)((byte*)traits), GiSubEntityTraits_Desc()))
        {
            return (uint)((Drawable)GCHandle.FromIntPtr(*(IntPtr*)((byte*)a+8)).Target).SubSetAttributes(new ImpSubEntityTraits(new IntPtr(traits), false));
        }
        return (uint)((Drawable)GCHandle.FromIntPtr(*(IntPtr*)((byte*)a+8)).Target).SubSetAttributes(new ImpDrawableTraits(new IntPtr(traits), false));
    }
    /// <summary>
    /// The managed SubWorldDraw result is returned as the native bool, marshalled as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DrawableWorldDraw(OdMgGiDrawable* a, OdGiWorldDraw* wd)
    {
        return ((Drawable)GCHandle.FromIntPtr(*(IntPtr*)((byte*)a+8)).Target).SubWorldDraw(new ImpWorldDraw(new IntPtr(wd), false));
    }
    /// <summary>
    /// Viewport drawing has no result; the managed SubViewportDraw is invoked with a wrapper around
    /// vd.
    /// </summary>
    internal static unsafe void DrawableViewportDraw(OdMgGiDrawable* a, OdGiViewportDraw* vd)
    {
        ((Drawable)GCHandle.FromIntPtr(*(IntPtr*)((byte*)a+8)).Target).SubViewportDraw(new ImpViewportDraw(new IntPtr(vd), false));
    }
    internal static unsafe uint DrawableViewportDrawLogicalFlags(OdMgGiDrawable* a, OdGiViewportDraw* vd)
    {
        return (uint)((Drawable)GCHandle.FromIntPtr(*(IntPtr*)((byte*)a+8)).Target).SubViewportDrawLogicalFlags(new ImpViewportDraw(new IntPtr(vd), false));
    }
    /// <summary>
    /// Drawable implementations keep their counter at offset 12 rather than 8.
    /// </summary>
    internal static unsafe void DrawableImplAddRef(DrawableImpl* a)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)a+12));
    }
    internal static unsafe int DrawableImplRelease(DrawableImpl* a)
    {
        return RefCounterValue((OdRefCounter*)((byte*)a+12));
    }
    internal static unsafe void DrawableImplFree(void* p)
    {
        odrxFree(p);
    }
    internal static unsafe void DrawableBaseDestroy(OdGiDrawable* a)
    {
        RxObject_Destroy((OdRxObject*)a);
    }
    /// <summary>
    /// Reads the managed DrawableOverrule handle as a 64-bit value at offset 20. It wraps the
    /// native subject and traits through RXObject.Create, casts them to Drawable and
    /// DrawableTraits, and returns the SetAttributes result as uint.
    /// </summary>
    internal static unsafe uint DrawableOverruleSetAttributes(MgDrawableOverrule* a, OdGiDrawable* pSubject, OdGiDrawableTraits* traits)
    {
        return (uint)((DrawableOverrule)GCHandle.FromIntPtr(new IntPtr(*(long*)((byte*)a+20))).Target).SetAttributes((Drawable)RXObject.Create((OdRxObject*)((byte*)pSubject)), (DrawableTraits)RXObject.Create((OdRxObject*)((byte*)traits)));
    }
    /// <summary>
    /// The world-draw context is wrapped with the RXObject.Create(IntPtr, false) overload, not the
    /// pointer overload used for the subject.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DrawableOverruleWorldDraw(MgDrawableOverrule* a, OdGiDrawable* pSubject, OdGiWorldDraw* wd)
    {
        return ((DrawableOverrule)GCHandle.FromIntPtr(new IntPtr(*(long*)((byte*)a+20))).Target).WorldDraw((Drawable)RXObject.Create((OdRxObject*)((byte*)pSubject)), (WorldDraw)RXObject.Create(new IntPtr(wd), false));
    }
    internal static unsafe void DrawableOverruleViewportDraw(MgDrawableOverrule* a, OdGiDrawable* pSubject, OdGiViewportDraw* vd)
    {
        ((DrawableOverrule)GCHandle.FromIntPtr(new IntPtr(*(long*)((byte*)a+20))).Target).ViewportDraw((Drawable)RXObject.Create((OdRxObject*)((byte*)pSubject)), (ViewportDraw)RXObject.Create(new IntPtr(vd), false));
    }
    internal static unsafe uint DrawableOverruleViewportDrawLogicalFlags(MgDrawableOverrule* a, OdGiDrawable* pSubject, OdGiViewportDraw* vd)
    {
        return (uint)((DrawableOverrule)GCHandle.FromIntPtr(new IntPtr(*(long*)((byte*)a+20))).Target).ViewportDrawLogicalFlags((Drawable)RXObject.Create((OdRxObject*)((byte*)pSubject)), (ViewportDraw)RXObject.Create(new IntPtr(vd), false));
    }
    internal static unsafe void DrawableOverruleImplAddRef(DrawableOverruleImpl* a)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)a+24));
    }
    internal static unsafe int DrawableOverruleImplRelease(DrawableOverruleImpl* a)
    {
        return RefCounterValue((OdRefCounter*)((byte*)a+24));
    }
    internal static unsafe void DrawableOverruleImplFree(void* p)
    {
        odrxFree(p);
    }
    /// <summary>
    /// Both the overrule and its implementation object are torn down through DrawableOverrule_dtor
    /// on the shared base.
    /// </summary>
    internal static unsafe void DrawableOverruleDestroy(MgDrawableOverrule* a)
    {
        DrawableOverrule_dtor((MgDrawableOverruleBase*)a);
    }
    internal static unsafe void DrawableOverruleImplDestroy(DrawableOverruleImpl* a)
    {
        DrawableOverrule_dtor((MgDrawableOverruleBase*)a);
    }
    /// <summary>
    /// The native base part is destroyed as an OdRxOverrule, not as a plain OdRxObject.
    /// </summary>
    internal static unsafe void DrawableOverruleBaseDestroy(OdGiDrawableOverrule* a)
    {
        RxOverrule_Destroy((OdRxOverrule*)a);
    }
    internal static unsafe void DrawableTraitsImplAddRef(DrawableTraitsImpl* a)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)a+8));
    }
    internal static unsafe int DrawableTraitsImplRelease(DrawableTraitsImpl* a)
    {
        return RefCounterValue((OdRefCounter*)((byte*)a+8));
    }
    internal static unsafe void DrawableTraitsImplFree(void* p)
    {
        odrxFree(p);
    }
    internal static unsafe void DrawableTraitsBaseDestroy(OdGiDrawableTraits* a)
    {
        RxObject_Destroy((OdRxObject*)a);
    }
    /// <summary>
    /// Writes On on the managed LightTraits found through the handle at offset 4; LightTraitsIsOn
    /// reads the same property back.
    /// </summary>
    internal static unsafe void LightTraitsSetOn(OdMgLightTraits* a, [MarshalAs(UnmanagedType.U1)] bool value)
    {
        ((LightTraits)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)a+4))).Target).On = value;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LightTraitsIsOn(OdMgLightTraits* a)
    {
        return ((LightTraits)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)a+4))).Target).On;
    }
    internal static unsafe void LightTraitsImplAddRef(LightTraitsImpl* a)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)a+8));
    }
    internal static unsafe int LightTraitsImplRelease(LightTraitsImpl* a)
    {
        return RefCounterValue((OdRefCounter*)((byte*)a+8));
    }
    internal static unsafe void LightTraitsImplFree(void* p)
    {
        odrxFree(p);
    }
    /// <summary>
    /// The implementation is destroyed through MgLightTraits_Destroy, viewed as the bridge
    /// light-traits type.
    /// </summary>
    internal static unsafe void LightTraitsImplDestroy(LightTraitsImpl* a)
    {
        MgLightTraits_Destroy((OdMgLightTraits*)a);
    }
    internal static unsafe void LightTraitsBaseDestroy(OdGiLightTraits* a)
    {
        RxObject_Destroy((OdRxObject*)a);
    }
    /// <summary>
    /// Accepts sz only when it is a power of two from 64 to 4096. Such a value is stored as a
    /// 16-bit field at offset 8 and true is returned. For 512, 512 &amp; 511 is 0, so it is stored;
    /// for 300, 300 &amp; 299 is 296, so it is rejected.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ShadowParametersSetMapSize(OdGiShadowParameters* a, ushort sz)
    {
        // Is it a power of 2?
        if ((sz & (sz - 1)) == 0
        &&  sz >= 64 && sz <= 4096) // Between 64 and 4096.
        {
            *(ushort*)((byte*)a + 8) = sz;
            return true;
        }
        // Rejected sizes leave the struct unchanged. Zero passes the bit test, since 0 & -1 is 0
        // after promotion to int, so the lower bound is what turns it away.
        return false;
    }
    /// <summary>
    /// Fills a caller-supplied shadow-parameters block with fixed defaults at ten byte offsets,
    /// mixing byte, short, int and double fields. It returns the same pointer, so it works as an
    /// in-place constructor. No memory is allocated, and the offsets must match the native layout
    /// exactly.
    /// </summary>
    internal static unsafe OdGiShadowParameters2 *ShadowParameters2Construct(OdGiShadowParameters2* a)
    {
        *(sbyte*)a = 1;
        *(int*)((byte*)a + 4) = 0;
        *(short*)((byte*)a + 8) = 256;
        *(sbyte*)((byte*)a + 10) = 1;
        *(short*)((byte*)a + 12) = 16;
        *(sbyte*)((byte*)a + 14) = 0;
        *(int*)((byte*)a + 16) = 4;
        *(double*)((byte*)a + 24) = 0.0;
        *(double*)((byte*)a + 32) = 0.0;
        *(double*)((byte*)a + 40) = 0.0;
        return a;
    }
    /// <summary>
    /// Each grip-data setter sets or clears one bit of the 32-bit flag word at offset 60 and leaves
    /// the other bits alone. Clearing uses the two's-complement inverse: -2 is ~1, so flags 0b0111
    /// become 0b0110.
    /// </summary>
    internal static unsafe void GripDataSetSkipWhenShared(OdDbGripData* a, [MarshalAs(UnmanagedType.U1)] bool skip)
    {
        if (skip)
        {
            *(int*)((byte*)a + 60) |= 1;
        }
        else
        {
            *(int*)((byte*)a + 60) &= -2;
        }
    }
    /// <summary>
    /// Bit value 2, cleared with the mask -3.
    /// </summary>
    internal static unsafe void GripDataDisableRubberBandLine(OdDbGripData* a, [MarshalAs(UnmanagedType.U1)] bool disable)
    {
        if (disable)
        {
            *(int*)((byte*)a + 60) |= 2;
        }
        else
        {
            *(int*)((byte*)a + 60) &= -3;
        }
    }
    /// <summary>
    /// Bit value 4, cleared with -5.
    /// </summary>
    internal static unsafe void GripDataDisableModeKeywords(OdDbGripData* a, [MarshalAs(UnmanagedType.U1)] bool disable)
    {
        if (disable)
        {
            *(int*)((byte*)a + 60) |= 4;
        }
        else
        {
            *(int*)((byte*)a + 60) &= -5;
        }
    }
    /// <summary>
    /// Bit value 8, cleared with -9.
    /// </summary>
    internal static unsafe void GripDataSetDrawAtDragImageGripPoint(OdDbGripData* a, [MarshalAs(UnmanagedType.U1)] bool atDragPoint)
    {
        if (atDragPoint)
        {
            *(int*)((byte*)a + 60) |= 8;
        }
        else
        {
            *(int*)((byte*)a + 60) &= -9;
        }
    }
    /// <summary>
    /// Bit value 16, cleared with -17.
    /// </summary>
    internal static unsafe void GripDataSetTriggerGrip(OdDbGripData* a, [MarshalAs(UnmanagedType.U1)] bool trigger)
    {
        if (trigger)
        {
            *(int*)((byte*)a + 60) |= 16;
        }
        else
        {
            *(int*)((byte*)a + 60) &= -17;
        }
    }
    /// <summary>
    /// Bit value 32, cleared with -33.
    /// </summary>
    internal static unsafe void GripDataSetForcedPickOn(OdDbGripData* a, [MarshalAs(UnmanagedType.U1)] bool on)
    {
        if (on)
        {
            *(int*)((byte*)a + 60) |= 32;
        }
        else
        {
            *(int*)((byte*)a + 60) &= -33;
        }
    }
    /// <summary>
    /// Bit value 64, cleared with -65.
    /// </summary>
    internal static unsafe void GripDataSetMapGripHotToRtClk(OdDbGripData* a, [MarshalAs(UnmanagedType.U1)] bool on)
    {
        if (on)
        {
            *(int*)((byte*)a + 60) |= 64;
        }
        else
        {
            *(int*)((byte*)a + 60) &= -65;
        }
    }
    /// <summary>
    /// Bit value 128, cleared with -129.
    /// </summary>
    internal static unsafe void GripDataSetGizmosEnabled(OdDbGripData* a, [MarshalAs(UnmanagedType.U1)] bool on)
    {
        if (on)
        {
            *(int*)((byte*)a + 60) |= 128;
        }
        else
        {
            *(int*)((byte*)a + 60) &= -129;
        }
    }
    /// <summary>
    /// Bit value 256, cleared with -257; the nine setters together use bits 0 to 8 of the same
    /// word.
    /// </summary>
    internal static unsafe void GripDataSetGripIsPerViewport(OdDbGripData* a, [MarshalAs(UnmanagedType.U1)] bool on)
    {
        if (on)
        {
            *(int*)((byte*)a + 60) |= 256;
        }
        else
        {
            *(int*)((byte*)a + 60) &= -257;
        }
    }
    /// <summary>
    /// Forwards to the managed SubentityOverrule found through the handle at offset 20, converting
    /// the native path array to managed form. Success returns eOk. A Teigha.Runtime.Exception
    /// becomes its ErrorStatus, so the error crosses back to native code as a result code; other
    /// exception types are not caught here.
    /// </summary>
    internal static unsafe OdResult SubentityOverruleDeleteSubentPaths(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDbFullSubentPathArray* paths)
    {
        try

        {
            SubentityOverruleFromHandle((SubentityOverruleGCHandle*)((byte*)a + 20)).DeleteSubentPaths((Entity)RXObject.Create((OdRxObject*)pSubject), DbFullSubentPathArray_ToManaged(paths));
            return OdResult.eOk;
        }
        catch (Teigha.Runtime.Exception ex)
        {
            return (OdResult)ex.ErrorStatus;
        }
    }
    /// <summary>
    /// Calls the native default DbSubentityOverrule implementation on the same object, bypassing
    /// the managed override.
    /// </summary>
    internal static unsafe OdResult SubentityOverruleDeleteSubentPathsBase(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDbFullSubentPathArray* paths)
    {
        return DbSubentityOverrule_DeleteSubentPaths((OdDbSubentityOverrule*)((ulong)a), pSubject, paths);
    }
    internal static unsafe OdResult SubentityOverruleTransformSubentPathsBy(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDbFullSubentPathArray* paths, OdGeMatrix3d* xform)
    {
        OdResult result;
        try
        {
            // The transform is wrapped in a managed Matrix3d built from the native matrix pointer.
            SubentityOverruleFromHandle((SubentityOverruleGCHandle*)((byte*)a + 20)).TransformSubentPathsBy((Entity)RXObject.Create((OdRxObject*)pSubject), DbFullSubentPathArray_ToManaged(paths),
                new Matrix3d(xform));
            result = OdResult.eOk;
        }
        catch (Teigha.Runtime.Exception ex)
        {
            result = (OdResult)ex.ErrorStatus;
        }
        return result;
    }
    internal static unsafe OdResult SubentityOverruleTransformSubentPathsByBase(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDbFullSubentPathArray* paths, OdGeMatrix3d* xform)
    {
        return DbSubentityOverrule_TransformSubentPathsBy((OdDbSubentityOverrule*)((ulong)a), pSubject, paths, xform);
    }
    internal static unsafe OdResult SubentityOverruleGetGripPointsAtSubentPath(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDbFullSubentPath* path,
        NativeGripDataArrayHandle* grips, double curViewUnitSize, int gripSize, OdGeVector3d* curViewDir, uint bitflags)
    {
        OdResult result;
        try
        {
            // Grips are passed as a GripDataCollection over the native array handle, and bitflags
            // is reinterpreted as GetGripPointsFlags.
            SubentityOverruleFromHandle((SubentityOverruleGCHandle*)((byte*)a + 20)).GetGripPointsAtSubentPath((Entity)RXObject.Create((OdRxObject*)pSubject), new FullSubentityPath(new IntPtr(path)),
                new GripDataCollection(grips), curViewUnitSize, gripSize, new Vector3d(curViewDir),
                (GetGripPointsFlags)bitflags);
            result = OdResult.eOk;
        }
        catch (Teigha.Runtime.Exception ex)
        {
            result = (OdResult)ex.ErrorStatus;
        }
        return result;
    }
    internal static unsafe OdResult SubentityOverruleGetGripPointsAtSubentPathBase(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDbFullSubentPath* path,
        NativeGripDataArrayHandle* grips, double curViewUnitSize, int gripSize, OdGeVector3d* curViewDir, uint bitflags)
    {
        return DbSubentityOverrule_GetGripPointsAtSubentPath((OdDbSubentityOverrule*)((ulong)a), pSubject, path, grips, curViewUnitSize, gripSize, curViewDir,
            bitflags);
    }
    internal static unsafe OdResult SubentityOverruleMoveGripPointsAtSubentPaths(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDbFullSubentPathArray* paths, NativeGripDataArrayHandle* gripAppData,
        OdGeVector3d* offset, uint bitflags)
    {
        OdResult result;
        try
        {
            // Unlike the get-grips callback, this collection is created with a false second
            // argument, and bitflags becomes MoveGripPointsFlags.
            SubentityOverruleFromHandle((SubentityOverruleGCHandle*)((byte*)a + 20)).MoveGripPointsAtSubentPaths((Entity)RXObject.Create((OdRxObject*)pSubject),
                DbFullSubentPathArray_ToManaged(paths), new GripDataCollection((NativeGripDataArrayHandle*)((ulong)gripAppData), false), new Vector3d(offset),
                (MoveGripPointsFlags)bitflags);
            result = OdResult.eOk;
        }
        catch (Teigha.Runtime.Exception ex)
        {
            result = (OdResult)ex.ErrorStatus;
        }
        return result;
    }
    internal static unsafe OdResult SubentityOverruleMoveGripPointsAtSubentPathsBase(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDbFullSubentPathArray* paths, NativeGripDataArrayHandle* gripAppData,
        OdGeVector3d* offset, uint bitflags)
    {
        return DbSubentityOverrule_MoveGripPointsAtSubentPaths((OdDbSubentityOverrule*)((ulong)a), pSubject, paths, gripAppData, offset, bitflags);
    }
    internal static unsafe OdResult SubentityOverruleGetSubentPathsAtGsMarker(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDb.SubentType t, int gsMark,
        OdGePoint3d* pickPoint, OdGeMatrix3d* viewXform, OdDbFullSubentPathArray* subentPaths, DbObjectIdArray* pEntAndInsertStack)
    {
        OdResult result;
        try
        {
            // A null pEntAndInsertStack stays null for the managed call. Otherwise each native id
            // is copied in order into an ObjectId array of the same length; a three-id stack
            // becomes ObjectId[3].
            ObjectId[] entAndInsertStack;
            if (pEntAndInsertStack == null)
            {
                entAndInsertStack = null;
            }
            else
            {
                entAndInsertStack = new ObjectId[DbObjectIdArray_Length(pEntAndInsertStack)];
            }
            if (pEntAndInsertStack != null)
            {
                var i = 0;
                while (i < DbObjectIdArray_Length(pEntAndInsertStack))
                {
                    entAndInsertStack[i] = new ObjectId(DbObjectIdArray_GetAt(pEntAndInsertStack, (uint)i));
                    i++;
                }
            }
            // gsMark is widened from int to IntPtr for the managed call.
            var paths = SubentityOverruleFromHandle((SubentityOverruleGCHandle*)((byte*)a + 20)).GetSubentPathsAtGsMarker((Entity)RXObject.Create((OdRxObject*)pSubject), (SubentityType)t, new IntPtr(gsMark), new Point3d(pickPoint),
                new Matrix3d(viewXform), entAndInsertStack);
            // The output array is resized to exactly the number of managed paths, so an empty
            // result leaves it empty. Each path is then copied into the native element at the same
            // index.
            DbFullSubentPathArray_Resize(subentPaths, (uint)paths.Length);
            var index = 0;
            while (index < paths.Length)
            {
                paths[index].CopyToUnmanagedObject(new IntPtr((void*)DbFullSubentPathArray_At(subentPaths, (uint)index)));
                index++;
            }
            result = OdResult.eOk;
        }
        catch (Teigha.Runtime.Exception ex)
        {
            result = (OdResult)ex.ErrorStatus;
        }
        return result;
    }
    internal static unsafe OdResult SubentityOverruleGetSubentPathsAtGsMarkerBase(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDb.SubentType t, int gsMark,
        OdGePoint3d* pickPoint, OdGeMatrix3d* viewXform, OdDbFullSubentPathArray* subentPaths, DbObjectIdArray* pEntAndInsertStack)
    {
        return DbSubentityOverrule_GetSubentPathsAtGsMarker((OdDbSubentityOverrule*)((ulong)a), pSubject, t, gsMark, pickPoint, viewXform, subentPaths,
            pEntAndInsertStack);
    }
    internal static unsafe OdResult SubentityOverruleGetGsMarkersAtSubentPath(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDbFullSubentPath* subPath,
        OdGsMarkerArray* gsMarkers)
    {
        OdResult result;
        try
        {
            // The native marker array is resized to the managed result's count, and each marker is
            // cast to int before being stored. Two markers give an array of length two.
            var markers = SubentityOverruleFromHandle((SubentityOverruleGCHandle*)((byte*)a + 20)).GetGsMarkersAtSubentPath((Entity)RXObject.Create((OdRxObject*)pSubject), new FullSubentityPath(new IntPtr(subPath)));
            GsMarkerArray_Resize(gsMarkers, (uint)markers.Length);
            var i = 0;
            while (i < markers.Length)
            {
                *(int*)GsMarkerArray_At(gsMarkers, (uint)i) = (int)markers[i];
                i++;
            }
            result = OdResult.eOk;
        }
        catch (Teigha.Runtime.Exception ex)
        {
            result = (OdResult)ex.ErrorStatus;
        }
        return result;
    }
    internal static unsafe OdResult SubentityOverruleGetGsMarkersAtSubentPathBase(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDbFullSubentPath* subPath,
        OdGsMarkerArray* gsMarkers)
    {
        return DbSubentityOverrule_GetGsMarkersAtSubentPath((OdDbSubentityOverrule*)((ulong)a), pSubject, subPath, gsMarkers);
    }
    /// <summary>
    /// Forwards transformBy straight to the native default implementation.
    /// </summary>
    internal static unsafe OdResult SubentityOverruleTransformByBase(MgSubentityOverrule* a, OdDbEntity* pSubject, OdGeMatrix3d* xMat)
    {
        return DbSubentityOverrule_TransformBy((OdDbSubentityOverrule*)((ulong)a), pSubject, xMat);
    }
    internal static unsafe OdResult SubentityOverruleGetSubentExtentsBase(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDbFullSubentPath* path,
        OdGeExtents3d* extents)
    {
        return DbSubentityOverrule_GetSubentExtents((OdDbSubentityOverrule*)((ulong)a), pSubject, path, extents);
    }
    internal static unsafe OdResult SubentityOverruleGetSubentClassIdBase(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDbFullSubentPath* path, void* clsId)
    {
        return DbSubentityOverrule_GetSubentClassId((OdDbSubentityOverrule*)((ulong)a), pSubject, path, clsId);
    }
    internal static unsafe void SubentityOverruleGripStatusBase(MgSubentityOverrule* a, OdDbEntity* pSubject, OdDb.GripStat status,
        OdDbFullSubentPath* subentity)
    {
        DbSubentityOverrule_SubentGripStatus((OdDbSubentityOverrule*)((ulong)a), pSubject, status, subentity);
    }
    /// <summary>
    /// Unlike the 32-bit reads used for stream buffers, contexts and traits, this handle is read as
    /// a 64-bit value.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SubentityOverrule SubentityOverruleFromHandle(SubentityOverruleGCHandle* a)
    {
        return (SubentityOverrule)GCHandle.FromIntPtr(new IntPtr(*(long*)a)).Target;
    }
    /// <summary>
    /// Subentity-overrule implementations keep their counter at offset 24, as drawable overrules
    /// do.
    /// </summary>
    internal static unsafe void SubentityOverruleImplAddRef(SubentityOverruleImpl* a)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)a+24));
    }
    internal static unsafe int SubentityOverruleImplRelease(SubentityOverruleImpl* a)
    {
        return RefCounterValue((OdRefCounter*)((byte*)a+24));
    }
    internal static unsafe void SubentityOverruleImplFree(void* p)
    {
        odrxFree(p);
    }
    /// <summary>
    /// Both destroy paths run SubentityOverrule_dtor on the shared base.
    /// </summary>
    internal static unsafe void SubentityOverruleDestroy(MgSubentityOverrule* a)
    {
        SubentityOverrule_dtor((MgSubentityOverruleBase*)((byte*)a));
    }
    internal static unsafe void SubentityOverruleImplDestroy(SubentityOverruleImpl* a)
    {
        SubentityOverrule_dtor((MgSubentityOverruleBase*)a);
    }
    internal static unsafe void SubentityOverruleBaseDestroy(OdDbSubentityOverrule* a)
    {
        RxOverrule_Destroy((OdRxOverrule*)a);
    }
    /// <summary>
    /// Treats the entity color as a raw uint and leaves encoding the index to
    /// CmEntityColor_SetColorIndex.
    /// </summary>
    internal static unsafe void EntityColorSetColorIndex(OdCmEntityColor* a, short colorIndex)
    {
        CmEntityColor_SetColorIndex((uint*)a, colorIndex);
    }
    /// <summary>
    /// The native unsigned color is cast to short for the managed Color property, and
    /// SubEntityTraitsColor casts it back. The casts are inverse, so 40000 is held as -25536 and
    /// read back as 40000.
    /// </summary>
    internal static unsafe void SubEntityTraitsSetColor(OdMgSubEntityTraits* a, ushort color)
    {
        ((SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)a+4))).Target).Color = (short)color;
    }
    /// <summary>
    /// A new managed EntityColor is built from the native pointer on each call.
    /// </summary>
    internal static unsafe void SubEntityTraitsSetTrueColor(OdMgSubEntityTraits* a, OdCmEntityColor* color)
    {
        ((SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)a+4))).Target).TrueColor = new EntityColor(color);
    }
    /// <summary>
    /// The 32-bit selection marker is widened to IntPtr for SetSelectionMarker.
    /// </summary>
    internal static unsafe void SubEntityTraitsSetSelectionMarker(OdMgSubEntityTraits* a, int selectionMarker)
    {
        var value = (IntPtr)selectionMarker;
        ((SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)a+4))).Target).SetSelectionMarker(value);
    }
    /// <summary>
    /// The native fill type is cast to FillType by numeric value; line weight below is converted
    /// the same way.
    /// </summary>
    internal static unsafe void SubEntityTraitsSetFillType(OdMgSubEntityTraits* a, OdGiFillType fillType)
    {
        ((SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)a+4))).Target).FillType = (FillType)fillType;
    }
    internal static unsafe void SubEntityTraitsSetLineWeight(OdMgSubEntityTraits* a, OdDb.LineWeight lineWeight)
    {
        ((SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)a+4))).Target).LineWeight = (Teigha.DatabaseServices.LineWeight)lineWeight;
    }
    internal static unsafe void SubEntityTraitsSetLineTypeScale(OdMgSubEntityTraits* a, double lineTypeScale)
    {
        ((SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)a+4))).Target).LineTypeScale = lineTypeScale;
    }
    internal static unsafe void SubEntityTraitsSetThickness(OdMgSubEntityTraits* a, double thickness)
    {
        ((SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)a+4))).Target).Thickness = thickness;
    }
    /// <summary>
    /// A non-null native mapper goes through Mapper.CreateCopy before assignment; a null pointer
    /// assigns null to Mapper.
    /// </summary>
    internal static unsafe void SubEntityTraitsSetMapper(OdMgSubEntityTraits* a, OdGiMapper* pMapper)
    {
        Mapper mapper;
        if (pMapper != null)
        {
            mapper = Mapper.CreateCopy(pMapper);
        }
        else
        {
            mapper = null;
        }
        ((SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)a + 4))).Target).Mapper = mapper;
    }
    internal static unsafe ushort SubEntityTraitsColor(OdMgSubEntityTraits* a)
    {
        return (ushort)((SubEntityTraits)GCHandle.FromIntPtr(new IntPtr(*(int*)((byte*)a+4))).Target).Color;
    }
}
