// Stand-in for the native CAD SDK: the native types and helpers that only the decompiled native helpers of
// src/Visual_C call: strings, time stamps, extents and matrices, the module object and its class, command and
// services base destructors, smart pointers, std vectors of GCHandle slots and of pointers, memmove.
// Nothing in the stand-in starts those helpers unless a wrapper calls them.
#pragma warning disable CS8981 // the native type names are the ones the code uses
using System;
using System.Runtime.InteropServices;

namespace std
{
  // std::vector<et>, std::vector<ev> (GCHandle slots), std::vector<OdMgObjectFactoryBase*> and their allocators.
  internal unsafe struct er { internal et* _Myfirst; internal et* _Mylast; internal et* _Myend; }
  internal unsafe struct eu { internal ev* _Myfirst; internal ev* _Mylast; internal ev* _Myend; }
  internal unsafe struct ex { internal OdMgObjectFactoryBase** _Myfirst; internal OdMgObjectFactoryBase** _Mylast; internal OdMgObjectFactoryBase** _Myend; }
  internal struct qx { }
  internal struct qz { }
  internal struct rb { }
  internal struct _Container_base0 { }
}

namespace Teigha.Runtime
{
  internal struct OdMgRxModule { internal IntPtr m_state; }
  internal struct OdMgProgressMeter { internal IntPtr m_state; }
}

// Reference-counted objects: the counter at the offset their addRef and release read.
[StructLayout(LayoutKind.Explicit, Size = 0x28)]
internal struct bi { [FieldOffset(0x0)] internal IntPtr m_state; [FieldOffset(0x20)] internal OdRefCounter m_nRefCounter; }
[StructLayout(LayoutKind.Explicit, Size = 0x10)]
internal struct bo { [FieldOffset(0x0)] internal IntPtr m_state; [FieldOffset(0x8)] internal OdRefCounter m_nRefCounter; }
[StructLayout(LayoutKind.Explicit, Size = 0x10)]
internal struct br { [FieldOffset(0x0)] internal IntPtr m_state; [FieldOffset(0xc)] internal OdRefCounter m_nRefCounter; }
[StructLayout(LayoutKind.Explicit, Size = 0x28)]
internal struct qu { [FieldOffset(0x0)] internal IntPtr m_state; [FieldOffset(0x20)] internal OdRefCounter m_nRefCounter; }
[StructLayout(LayoutKind.Explicit, Size = 0x10)]
internal struct ui { [FieldOffset(0x0)] internal IntPtr m_state; [FieldOffset(0x8)] internal OdRefCounter m_nRefCounter; }
[StructLayout(LayoutKind.Explicit, Size = 0xc8)]
internal struct uk { [FieldOffset(0x0)] internal IntPtr m_state; [FieldOffset(0xc0)] internal OdRefCounter m_nRefCounter; }
internal struct el { internal IntPtr m_state; }
internal struct en { internal IntPtr m_state; }
internal struct ew { internal IntPtr m_state; }
internal struct jx { internal IntPtr m_state; }

// GCHandle slots (gcroot<Assembly>, gcroot<Type>, gcroot<String>, gcroot<IExtensionApplication>, gcroot<DisposableWrapper>).
internal struct eo { internal IntPtr m_handle; }
internal struct ep { internal IntPtr m_handle; }
internal struct eq { internal IntPtr m_handle; }
internal struct ev { internal IntPtr m_handle; }
internal struct kg { internal IntPtr m_handle; }

// Holders and smart pointers: the object's address in the first word.
internal unsafe struct et { internal _NETLOAD_cmd.CMD* m_pCommand; }
internal unsafe struct dc { internal void* m_pObject; }
internal unsafe struct qt { internal ExStringIO* m_pObject; }
internal unsafe struct OdRxObjectPtr { internal OdRxObject* m_pObject; }

/// <summary>The library's own module object: its lock count at 0x38 and its system data (the module handle) at 0x3c.</summary>
[StructLayout(LayoutKind.Explicit, Size = 0x48)]
internal unsafe struct ke
{
  [FieldOffset(0x0)] internal IntPtr m_state;
  [FieldOffset(0x38)] internal int m_nLockCount;
  [FieldOffset(0x3c)] internal void* m_hModule;
}
[StructLayout(LayoutKind.Explicit, Size = 0x40)]
internal struct uj { [FieldOffset(0x0)] internal IntPtr m_state; [FieldOffset(0x38)] internal int m_nLockCount; }

/// <summary>A time stamp: the julian day and the milliseconds past midnight.</summary>
internal struct OdTimeStamp { internal uint m_julianDay; internal uint m_msec; }
internal struct OdDbDate { internal OdTimeStamp m_time; }
internal struct _SYSTEMTIME { internal short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; }

internal struct OdRxDLinkerReactor { internal IntPtr m_state; }
internal struct OdMgObjectFactoryBase { internal IntPtr m_state; }
internal struct OdMgModule { internal IntPtr m_state; }
// A command of the library's command group: its flags at 0x1c.
internal struct _NETLOAD_cmd
{
  [StructLayout(LayoutKind.Explicit, Size = 0x20)]
  internal struct CMD { [FieldOffset(0x0)] internal IntPtr m_state; [FieldOffset(0x1c)] internal int m_flags; }
}
internal struct HINSTANCE__ { internal IntPtr m_state; }
internal struct OdEdCommandStack { internal IntPtr m_state; }
internal struct ExStringIO { internal IntPtr m_state; }
internal struct OdGeBoundBlock3d { internal IntPtr m_state; }
internal struct OdRxSystemServices { internal IntPtr m_state; }
internal struct OdDbHostAppServices2 { internal IntPtr m_state; }
internal struct OdDbBaseHostAppServices { internal IntPtr m_state; }

internal static unsafe partial class Module1
{
  // OdString: the default and copy constructors, assignment from a zero-terminated UTF-16 string, the destructor.
  internal static void ksd(OdString* text) { text->m_data = IntPtr.Zero; }

  internal static OdString* fdv(OdString* text, OdString* source)
  {
    ksd(text);
    return fgo(text, source);
  }

  internal static OdString* fgo(OdString* text, ushort* source)
  {
    OdStringSet(text, source == null ? null : new string((char*)source));
    return text;
  }

  internal static void ksc(OdString* text) { OdStringSet(text, null); }

  // OdTimeStamp: julianDay, msecsPastMidnight, setDate(month, day, year), setTime(hour, minute, second, msec).
  internal static uint ksp(OdTimeStamp* time) { return time->m_julianDay; }

  internal static uint ksq(OdTimeStamp* time) { return time->m_msec; }

  internal static void ksj(OdTimeStamp* time, short month, short day, short year)
  {
    time->m_julianDay = (uint)((new DateTime(year, month, day) - DateTime.MinValue).Days + 1721426);
  }

  internal static void ksk(OdTimeStamp* time, short hour, short minute, short second, short msec)
  {
    time->m_msec = (uint)(((hour * 60 + minute) * 60 + second) * 1000 + msec);
  }

  // OdGeMatrix3d::operator==: every entry within the default tolerance.
  internal static bool lwt(OdGeMatrix3d* matrix, OdGeMatrix3d* other)
  {
    for (int i = 0; i < 16; i++)
      if (Math.Abs(matrix->entry[i] - other->entry[i]) > 1e-10)
        return false;
    return true;
  }

  // OdGeExtents3d::addPoint.
  internal static void fhu(OdGeExtents3d* extents, OdGePoint3d* point)
  {
    extents->min.x = Math.Min(extents->min.x, point->x);
    extents->min.y = Math.Min(extents->min.y, point->y);
    extents->min.z = Math.Min(extents->min.z, point->z);
    extents->max.x = Math.Max(extents->max.x, point->x);
    extents->max.y = Math.Max(extents->max.y, point->y);
    extents->max.z = Math.Max(extents->max.z, point->z);
  }

  // The library's module object, made once for the module handle, and the object factory's class.
  internal static OdRxModule* apb;

  internal static ke* fnw(int hModule)
  {
    var module = (ke*)NativeMemory.AllocZeroed((nuint)sizeof(ke));
    Construct(module, new NativeState("OdRxModule"));
    module->m_hModule = (void*)(nint)hModule;
    return module;
  }

  internal static OdRxClass* bcz { get { return RxClass("OdMgObjectFactoryBase"); } }

  // OdRxObject::queryX: the object when it is of the protocol class.
  internal static OdRxObject* gsd(OdMgObjectFactoryBase* factory, OdRxClass* protocolClass)
  {
    return gxh((OdRxObject*)factory, protocolClass) ? (OdRxObject*)factory : null;
  }

  // The module's static objects need no teardown in the stand-in.
  internal static void gtm() { }

  // Base destructors of the module, command and host services: the stand-in keeps nothing in them.
  internal static void gqi(OdMgModule* module) { }
  internal static void gql(_NETLOAD_cmd.CMD* command) { }
  internal static void guq(ExHostAppServices* services) { }
  internal static void guw(OdDbHostAppServices* services) { }

  // Smart pointers made from another one: they point at its object (the stand-in's objects are not counted).
  internal static void goh(dc* pointer, int pObject) { pointer->m_pObject = (void*)(nint)pObject; }
  internal static void gpu(qt* pointer, int pObject) { pointer->m_pObject = (ExStringIO*)(nint)pObject; }

  // OdArray<OdGePoint3d> (cm): end, begin and erase(first, last).
  internal static OdGePoint3d* gnz(cm* array) { return array->m_pData == null ? null : array->m_pData + ArrayHeader(array->m_pData)->m_nLength; }
  internal static OdGePoint3d* fky(cm* array) { return array->m_pData; }

  internal static void gob(cm* array, OdGePoint3d* first, OdGePoint3d* last)
  {
    if (first == last)
      return;
    OdGePoint3d* end = gnz(array);
    Buffer.MemoryCopy(last, first, (end - first) * sizeof(OdGePoint3d), (end - last) * sizeof(OdGePoint3d));
    ArrayHeader(array->m_pData)->m_nLength -= (int)(last - first);
  }

  // OdGePoint2dArray (cp): end, begin and erase(first, last).
  internal static OdGePoint2d* flu(cp* array) { return (OdGePoint2d*)array->data + array->length; }
  internal static OdGePoint2d* goj(cp* array) { return (OdGePoint2d*)array->data; }

  internal static void gol(cp* array, OdGePoint2d* first, OdGePoint2d* last)
  {
    if (first == last)
      return;
    OdGePoint2d* end = flu(array);
    Buffer.MemoryCopy(last, first, (end - first) * sizeof(OdGePoint2d), (end - last) * sizeof(OdGePoint2d));
    array->length -= (int)(last - first);
  }

  // std::vector: _Orphan_all of the release container base does nothing; reserve room for count more; _Tidy.
  internal static void ktz(std._Container_base0* container) { }

  internal static void gns(std.eu* vector, uint count)
  {
    long size = vector->_Mylast - vector->_Myfirst, capacity = vector->_Myend - vector->_Myfirst;
    if (capacity - size >= count)
      return;
    long newCapacity = Math.Max(capacity + capacity / 2, size + count);
    vector->_Myfirst = (ev*)NativeMemory.Realloc(vector->_Myfirst, (nuint)(newCapacity * sizeof(ev)));
    vector->_Mylast = vector->_Myfirst + size;
    vector->_Myend = vector->_Myfirst + newCapacity;
  }

  internal static void gnt(std.ex* vector, uint count)
  {
    long size = vector->_Mylast - vector->_Myfirst, capacity = vector->_Myend - vector->_Myfirst;
    if (capacity - size >= count)
      return;
    long newCapacity = Math.Max(capacity + capacity / 2, size + count);
    vector->_Myfirst = (OdMgObjectFactoryBase**)NativeMemory.Realloc(vector->_Myfirst, (nuint)(newCapacity * sizeof(OdMgObjectFactoryBase*)));
    vector->_Mylast = vector->_Myfirst + size;
    vector->_Myend = vector->_Myfirst + newCapacity;
  }

  internal static void gru(std.er* vector)
  {
    if (vector->_Myfirst != null)
      delete(vector->_Myfirst);
    vector->_Myfirst = vector->_Mylast = vector->_Myend = null;
  }

  // _Uninitialized_move of command holders (plain copies) and of GCHandle slots (each a new handle to the same object).
  internal static et* gsn(et* _First, et* _Last, et* _Dest, std.qx* al, int unused, std._Nonscalar_ptr_iterator_tag tag)
  {
    for (; _First != _Last; _First++, _Dest++)
      *_Dest = *_First;
    return _Dest;
  }

  internal static ev* gsp(ev* _First, ev* _Last, ev* _Dest, std.qz* al, int unused, std._Nonscalar_ptr_iterator_tag tag)
  {
    for (; _First != _Last; _First++, _Dest++)
      gss(al, _Dest, _First);
    return _Dest;
  }

  internal static void* memmove(void* destination, void* source, uint count)
  {
    Buffer.MemoryCopy(source, destination, count, count);
    return destination;
  }
}
