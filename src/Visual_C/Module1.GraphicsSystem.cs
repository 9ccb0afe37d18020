using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Diagnostics;

internal partial class Module1
{
    unsafe internal static uint kfn(ExUndoControllerRecord* record)
    {
        return (uint)(*((int*)((byte*)record + 4)));
    }


    unsafe internal static void kfs(ExUndoController* controller)
    {
        jcz(((std.aea*)((byte*)controller + 8)));
        *((int*)((byte*)controller + 20)) = 0;
    }


    unsafe internal static void kfw(aiw* obj)
    {
        ksu(((OdRefCounter*)((byte*)obj + 8)));
    }


    unsafe internal static int kfy(aiw* obj)
    {
        return kst(((OdRefCounter*)((byte*)obj + 8)));
    }


    unsafe internal static void kgb(aiy* obj)
    {
        ksu(((OdRefCounter*)((byte*)obj + 12)));
    }


    unsafe internal static int kgd(aiy* obj)
    {
        return kst(((OdRefCounter*)((byte*)obj + 12)));
    }


    unsafe internal static void kgh(void* p)
    {
        odrxFree(p);
    }


    unsafe internal static void kgi(void* p)
    {
        odrxFree(p);
    }


    unsafe internal static void kgl(ExUndoControllerRecord* record)
    {
        ksw(((OdRxObject*)record));
    }


    unsafe internal static void kgn(ExUndoControllerIterator* iterator)
    {
        ksw(((OdRxObject*)iterator));
    }


    unsafe internal static void kgo(aiw* obj)
    {
        ksw(((OdRxObject*)obj));
    }


    unsafe internal static void kgq(OdDbUndoControllerRecord* record)
    {
        ksw(((OdRxObject*)record));
    }


    unsafe internal static void kgr(aiy* obj)
    {
        ksw(((OdRxObject*)obj));
    }


    unsafe internal static void kgv(std.aja* _Alval, ju* _Pdest, ju* _Src)
    {
        int value = 0;
        ju* destination;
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
                ksu((value - 16));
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


    unsafe internal static uint kgy(OdBaseFileBuf* fileBuf)
    {
        return (uint)(*((int*)((byte*)fileBuf + 20)));
    }


    unsafe internal static void kha(aip* obj)
    {
        ksw(((OdRxObject*)obj));
    }


    unsafe internal static void khg(OdError_FileException* error)
    {
        ktx(((OdError*)error));
    }


    unsafe internal static void khh(OdBaseFileBuf* fileBuf)
    {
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
        qej(((OdString*)((byte*)fileBuf + 16)));
        *((int*)((byte*)fileBuf + 20)) = 0;
        *((sbyte*)((byte*)fileBuf + 24)) = 0;
        *((sbyte*)((byte*)fileBuf + 8)) = 0;
    }


    unsafe internal static ulong khi(OdBaseFileBuf* fileBuf)
    {
        return GetFileSize((*((int*)((byte*)fileBuf + 12))), 0);
    }


    unsafe internal static ulong khk(OdBaseFileBuf* fileBuf)
    {
        return SetFilePointer((*((int*)((byte*)fileBuf + 12))), 0, 0, ((uint)(1)));
    }


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool khl(OdBaseFileBuf* fileBuf)
    {
        bool flag = GetFileSize((*((int*)((byte*)fileBuf + 12))), 0) == SetFilePointer((*((int*)((byte*)fileBuf + 12))), 0, 0, ((uint)(1)));
        return flag;
    }


    unsafe internal static void khx(OdRdFileBuf* fileBuf)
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
        qej(((OdString*)((byte*)fileBuf + 16)));
        *((int*)((byte*)fileBuf + 20)) = 0;
        *((sbyte*)((byte*)fileBuf + 24)) = 0;
        *((sbyte*)((byte*)fileBuf + 8)) = 0;
    }


    unsafe internal static ulong khy(OdRdFileBuf* fileBuf)
    {
        bool mapped = ((*((int*)((byte*)fileBuf + 32))) != ((int)(0)));
        return ((ulong)((mapped ? *((long*)((byte*)fileBuf + 40)) : GetFileSize((*((int*)((byte*)fileBuf + 12))), 0))));
    }


    unsafe internal static ulong kia(OdRdFileBuf* fileBuf)
    {
        bool mapped = ((*((int*)((byte*)fileBuf + 32))) != ((int)(0)));

        if (!mapped)
        {
            return SetFilePointer((*((int*)((byte*)fileBuf + 12))), 0, 0, ((uint)(1)));
        }
        return ((ulong)((*((long*)((byte*)fileBuf + 48)))));
    }


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool kib(OdRdFileBuf* fileBuf)
    {
        bool mapped = ((*((int*)((byte*)fileBuf + 32))) != ((int)(0)));

        if (!mapped)
        {
            bool atEnd = GetFileSize((*((int*)((byte*)fileBuf + 12))), 0) == SetFilePointer((*((int*)((byte*)fileBuf + 12))), 0, 0, ((uint)(1)));
            return atEnd;
        }
        bool mappedAtEnd = (*((long*)((byte*)fileBuf + 48))) == (*((long*)((byte*)fileBuf + 40)));
        return mappedAtEnd;
    }


    unsafe internal static ulong kii(OdWrFileBuf* fileBuf, long offset, OdDb.FilerSeekType seekType)
    {
        uint count = *((uint*)((byte*)fileBuf + 8224));

        if ((count != 0u))
        {
            khp(((OdBaseFileBuf*)fileBuf), (void*)((byte*)fileBuf + 28), count);
            *((int*)((byte*)fileBuf + 8224)) = 0;
        }
        return khj(((OdBaseFileBuf*)fileBuf), offset, seekType);
    }


    unsafe internal static void kij(OdWrFileBuf* fileBuf, byte value)
    {
        uint count = *((uint*)((byte*)fileBuf + 8224));
        if ((count >= 8192u))
        {
            if ((count != 0u))
            {
                khp(((OdBaseFileBuf*)fileBuf), (void*)((byte*)fileBuf + 28), count);
                *((int*)((byte*)fileBuf + 8224)) = 0;
            }
        }
        void* target = (void*)((*((int*)((byte*)fileBuf + 8224))) + (byte*)fileBuf + 28);
        *((sbyte*)target) = ((sbyte)(value));
        *((int*)((byte*)fileBuf + 8224)) = (*((int*)((byte*)fileBuf + 8224))) + 1;
    }


    unsafe internal static ulong kil(OdWrFileBuf* fileBuf)
    {
        ulong position = SetFilePointer((*((int*)((byte*)fileBuf + 12))), 0, 0, ((uint)(1)));
        return (*((uint*)((byte*)fileBuf + 8224))) + position;
    }


    unsafe internal static void kim(OdWrFileBuf* fileBuf)
    {
        if ((*((byte*)((byte*)fileBuf + 8))) == 0)
        {
            uint count = *((uint*)((byte*)fileBuf + 8224));

            if ((count != 0u))
            {
                khp(((OdBaseFileBuf*)fileBuf), (void*)((byte*)fileBuf + 28), count);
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
        qej(((OdString*)((byte*)fileBuf + 16)));
        *((int*)((byte*)fileBuf + 20)) = 0;
        *((sbyte*)((byte*)fileBuf + 24)) = 0;
        *((sbyte*)((byte*)fileBuf + 8)) = 0;
    }


    unsafe internal static byte kin(OdWrFileBuf* fileBuf)
    {
        uint count = *((uint*)((byte*)fileBuf + 8224));

        if ((count != 0u))
        {
            khp(((OdBaseFileBuf*)fileBuf), (void*)((byte*)fileBuf + 28), count);
            *((int*)((byte*)fileBuf + 8224)) = 0;
        }
        return khm(((OdBaseFileBuf*)fileBuf));
    }


    unsafe internal static void kio(OdWrFileBuf* fileBuf, void* buffer, uint numBytes)
    {
        uint count = *((uint*)((byte*)fileBuf + 8224));
        if ((count != 0u))
        {
            khp(((OdBaseFileBuf*)fileBuf), (void*)((byte*)fileBuf + 28), count);
            *((int*)((byte*)fileBuf + 8224)) = 0;
        }
        khn(((OdBaseFileBuf*)fileBuf), buffer, numBytes);
    }


    unsafe internal static void kip(OdWrFileBuf* fileBuf, OdStreamBuf* pDestination, ulong sourceStart, ulong sourceEnd)
    {
        uint count = *((uint*)((byte*)fileBuf + 8224));
        if ((count != 0u))
        {
            khp(((OdBaseFileBuf*)fileBuf), (void*)((byte*)fileBuf + 28), count);
            *((int*)((byte*)fileBuf + 8224)) = 0;
        }
        khr(((OdBaseFileBuf*)fileBuf), pDestination, sourceStart, sourceEnd);
    }


    unsafe internal static ulong kiq(OdWrFileBuf* fileBuf)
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


    unsafe internal static void kir(aip* obj)
    {
        ksu(((OdRefCounter*)((byte*)obj + 4)));
    }


    unsafe internal static int kit(aip* obj)
    {
        return kst(((OdRefCounter*)((byte*)obj + 4)));
    }


    unsafe internal static OdRxClass* kiv()
    {
        return eyr;
    }


    unsafe internal static OdRxClass* kiw(OdWinNTCrypt* crypt)
    {
        OdRxClass* rxClass = eyr;
        return rxClass;
    }


    unsafe internal static OdRxObject* kix(OdWinNTCrypt* crypt, OdRxClass* protocolClass)
    {
        OdRxObject* result = kjr(crypt, protocolClass);
        return result;
    }


    unsafe internal static void kjc(OdCrypt* crypt)
    {
        ksw(((OdRxObject*)crypt));
    }


    unsafe internal static void kjj(ajd* obj)
    {
        ksu(((OdRefCounter*)((byte*)obj + 16)));
    }


    unsafe internal static int kjl(ajd* obj)
    {
        return kst(((OdRefCounter*)((byte*)obj + 16)));
    }


    unsafe internal static void kjn(void* p)
    {
        odrxFree(p);
    }


    unsafe internal static void kjq(ajd* obj)
    {
        kje(((OdWinNTCrypt*)obj));
    }


    unsafe internal static short kjs(OdCmEntityColor* color)
    {
        return kjs(((uint*)color));
    }


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool kjt(OdCmEntityColor* color)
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


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool kju(OdCmEntityColor* color)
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


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool kjv(OdCmEntityColor* color)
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


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool kjw(OdCmEntityColor* color)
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


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool kjx(OdCmTransparency* transparency)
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


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool kjy(OdCmTransparency* transparency)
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


    unsafe internal static OdGiContext* kka(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        return ((Teigha.GraphicsSystem.Device)handle.Target).UserGiContext.GetImpObj();
    }


    unsafe internal static void kkb(Teigha.GraphicsSystem.OdMgDevice* device, OdGiContext* pUserGiContext)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).UserGiContext = ((Teigha.GraphicsInterface.Context)(Teigha.Runtime.RXObject.Create(((OdRxObject*)pUserGiContext))));
    }


    unsafe internal static void kkc(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).Invalidate();
    }


    unsafe internal static void kkc(Teigha.GraphicsSystem.OdMgDevice* device, OdGsDCRect* screenRect)
    {
        int top = ((*((int*)((byte*)screenRect + 4))));
        int left = *((int*)screenRect);
        System.Drawing.Rectangle screenRect1 = new System.Drawing.Rectangle(left, top, ((*((int*)((byte*)screenRect + 8)))) - left, ((*((int*)((byte*)screenRect + 12)))) - top);
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).Invalidate(screenRect1);
    }


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool kkd(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        bool flag = ((Teigha.GraphicsSystem.Device)handle.Target).IsValid;
        return flag;
    }


    unsafe internal static void kke(Teigha.GraphicsSystem.OdMgDevice* device, OdGsDCRect* pUpdatedRect)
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


    unsafe internal static void kkf(Teigha.GraphicsSystem.OdMgDevice* device, OdGsDCRect* outputRect)
    {
        int top = ((*((int*)((byte*)outputRect + 4))));
        int left = *((int*)outputRect);
        System.Drawing.Rectangle outputRect1 = new System.Drawing.Rectangle(left, top, ((*((int*)((byte*)outputRect + 8)))) - left, ((*((int*)((byte*)outputRect + 12)))) - top);
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).OnSize(outputRect1);
    }


    unsafe internal static void kkf(Teigha.GraphicsSystem.OdMgDevice* device, OdGsDCRectDouble* outputRect)
    {
        double right = *((double*)((byte*)outputRect + 16));
        double bottom = *((double*)((byte*)outputRect + 24));
        Teigha.DatabaseServices.Extents2d outputRect1 = new Teigha.DatabaseServices.Extents2d(new Teigha.Geometry.Point2d(*((double*)outputRect), *((double*)((byte*)outputRect + 8))),new Teigha.Geometry.Point2d(right,bottom));
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).OnSize(outputRect1);
    }


    unsafe internal static void kkg(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).OnRealizeForegroundPalette();
    }


    unsafe internal static void kkh(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).OnRealizeBackgroundPalette();
    }


    unsafe internal static void kki(Teigha.GraphicsSystem.OdMgDevice* device, int bitsPerPixel, int xPixels, int yPixels)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).OnDisplayChange(bitsPerPixel, xPixels, yPixels);
    }


    unsafe internal static void kkk(Teigha.GraphicsSystem.OdMgDevice* device, OdGsView* pView)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).AddView(((Teigha.GraphicsSystem.View)(Teigha.Runtime.RXObject.Create(((OdRxObject*)pView)))));
    }


    unsafe internal static void kkl(Teigha.GraphicsSystem.OdMgDevice* device, int viewIndex, OdGsView* pView)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).InsertView(viewIndex, ((Teigha.GraphicsSystem.View)(Teigha.Runtime.RXObject.Create(((OdRxObject*)pView)))));
    }


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool kkn(Teigha.GraphicsSystem.OdMgDevice* device, OdGsView* pView)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        bool flag = ((Teigha.GraphicsSystem.Device)handle.Target).EraseView(((Teigha.GraphicsSystem.View)(Teigha.Runtime.RXObject.Create(((OdRxObject*)pView)))));
        return flag;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool kkn(Teigha.GraphicsSystem.OdMgDevice* device, int viewIndex)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        bool flag = ((Teigha.GraphicsSystem.Device)handle.Target).EraseView(viewIndex);
        return flag;
    }


    unsafe internal static void kko(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        ((Teigha.GraphicsSystem.Device)handle.Target).EraseAllViews();
    }


    unsafe internal static int kkp(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        int count = ((Teigha.GraphicsSystem.Device)handle.Target).NumViews;
        return count;
    }


    unsafe internal static OdGsView* kkq(Teigha.GraphicsSystem.OdMgDevice* device, int viewIndex)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        return ((Teigha.GraphicsSystem.Device)handle.Target).ViewAt(viewIndex).GetImpObj();
    }


    [return: MarshalAs(UnmanagedType.U1)]
    unsafe internal static bool kkr(Teigha.GraphicsSystem.OdMgDevice* device, uint color)
    {
        try
        {
            System.Drawing.Color backgroundColor1 = System.Drawing.Color.FromArgb((byte)(color >> 24), (byte)color, (byte)(color >> 8), (byte)(color >> 16));
            kkx(((aje*)((byte*)device + 8))).BackgroundColor = backgroundColor1;
        }
        catch (Teigha.Runtime.Exception)
        {
            return false;
        }
        return true;
    }


    unsafe internal static uint kks(Teigha.GraphicsSystem.OdMgDevice* device)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)device + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        System.Drawing.Color backgroundColor = ((Teigha.GraphicsSystem.Device)handle.Target).BackgroundColor;
        uint alpha = (uint)backgroundColor.A << 8;
        uint blue = ((uint)backgroundColor.B | alpha) << 8;
        uint green = ((uint)backgroundColor.G | blue) << 8;
        return backgroundColor.R | green;
    }


    unsafe internal static void kkt(Teigha.GraphicsSystem.OdMgDevice* device, uint* logicalPalette, int numColors)
    {
        int index;
        System.Drawing.Color[] colors = new System.Drawing.Color[numColors - 1 + 1];
        index = 0;
        if ((0 < numColors))
        {
            do
            {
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


    [System.Security.SecuritySafeCritical()]
    unsafe internal static Teigha.GraphicsSystem.Device kkx(aje* holder)
    {
        IntPtr intPtr = new IntPtr(*((long*)holder));
        GCHandle handle = ((GCHandle)(intPtr));
        Teigha.GraphicsSystem.Device target = ((Teigha.GraphicsSystem.Device)handle.Target);
        return target;
    }


    unsafe internal static void kky(ajf* obj)
    {
        ksu(((OdRefCounter*)((byte*)obj + 12)));
    }


    unsafe internal static int kla(ajf* obj)
    {
        return kst(((OdRefCounter*)((byte*)obj + 12)));
    }


    unsafe internal static void kle(void* p)
    {
        odrxFree(p);
    }


    unsafe internal static void kli(ajf* obj)
    {
        klh(((Teigha.GraphicsSystem.OdMgDevice*)obj));
    }


    unsafe internal static void klk(OdGsDevice* device)
    {
        ksw(((OdRxObject*)device));
    }


       [System.Diagnostics.DebuggerStepThrough()]
       [System.Security.SecurityCritical()]
    unsafe internal static void klm(aje* holder)
    {
        IntPtr intPtr = new IntPtr(*((long*)holder));
        GCHandle handle = ((GCHandle)(intPtr));
        handle.Free();
        *((long*)holder) = 0;
    }


    unsafe internal static void kln(Teigha.GraphicsSystem.OdMgGsReactor* reactor, OdGsView* pView)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)reactor + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        ((Teigha.GraphicsSystem.GsModule)handle.Target).FireViewWasCreated(new Teigha.GraphicsSystem.ViewEventArgs(((Teigha.GraphicsSystem.View)(Teigha.Runtime.RXObject.Create(((OdRxObject*)pView))))));
    }


    unsafe internal static void klo(Teigha.GraphicsSystem.OdMgGsReactor* reactor, OdGsView* pView)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)reactor + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        ((Teigha.GraphicsSystem.GsModule)handle.Target).FireViewToBeDestroyed(new Teigha.GraphicsSystem.ViewEventArgs(((Teigha.GraphicsSystem.View)(Teigha.Runtime.RXObject.Create(((OdRxObject*)pView))))));
    }


    unsafe internal static void klp(Teigha.GraphicsSystem.OdMgGsReactor* reactor, OdGsModule* pModule)
    {
        IntPtr intPtr = new IntPtr(*((long*)((byte*)reactor + 8)));
        GCHandle handle = ((GCHandle)(intPtr));
        ((Teigha.GraphicsSystem.GsModule)handle.Target).FireGsToBeUnloaded(new Teigha.GraphicsSystem.ModuleEventArgs(((Teigha.GraphicsSystem.GsModule)(Teigha.Runtime.RXObject.Create(((OdRxObject*)pModule))))));
    }


    unsafe internal static void klr(OdGsReactor* reactor)
    {
        ksw(((OdRxObject*)reactor));
    }


    unsafe internal static void klu(ajj* obj)
    {
        ksu(((OdRefCounter*)((byte*)obj + 12)));
    }


    unsafe internal static int klw(ajj* obj)
    {
        return kst(((OdRefCounter*)((byte*)obj + 12)));
    }


    unsafe internal static void klz(void* p)
    {
        odrxFree(p);
    }


    unsafe internal static void kmf(OdGsPageParams* pageParams, double dScale)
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


    unsafe internal static void* kmg(OdGsPageParams* pageParams, uint flags)
    {
        if (((flags & 1u) != 0u))
        {
            delete(((OdGsPageParams*)pageParams));
        }
        return ((byte*)pageParams);
    }


    unsafe internal static void kml(OdGsPageParams* pDestination, OdGsPageParams* pSource, uint numObjects)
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
        kmp(((OdGsPageParams*)pDestination), ((OdGsPageParams*)pSource), numObjects);
    }


    unsafe internal static void kmm(OdGsPageParams* pObject)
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
