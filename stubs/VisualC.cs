// Stand-in for the native CAD SDK: the native types and helpers that only the decompiled native helpers of
// src/Visual_C call: strings, time stamps, extents and matrices, the module object and its class, command and
// services base destructors, smart pointers, std vectors of GCHandle slots and of pointers, memmove.
// Nothing in the stand-in starts those helpers unless a wrapper calls them.
using System;
using System.Runtime.InteropServices;

namespace std
{
  // std::vector<NetloadCommandPtr>, std::vector<ExtensionApplicationGCHandle> (GCHandle slots), std::vector<OdMgObjectFactoryBase*> and their allocators.
  internal unsafe struct NetloadCommandPtrVector { internal NetloadCommandPtr* _Myfirst; internal NetloadCommandPtr* _Mylast; internal NetloadCommandPtr* _Myend; }
  /// <summary>
  /// Unlike the standard _Tidy, which destroys each element before freeing the block, this frees
  /// the command holders without destroying any of them.
  /// </summary>
  internal unsafe struct ExtensionApplicationGCHandleVector { internal ExtensionApplicationGCHandle* _Myfirst; internal ExtensionApplicationGCHandle* _Mylast; internal ExtensionApplicationGCHandle* _Myend; }
  internal unsafe struct MgObjectFactoryBaseVector { internal OdMgObjectFactoryBase** _Myfirst; internal OdMgObjectFactoryBase** _Mylast; internal OdMgObjectFactoryBase** _Myend; }
  internal struct NetloadCommandPtrAllocator { }
  internal struct ExtensionApplicationGCHandleAllocator { }
  internal struct MgObjectFactoryBaseAllocator { }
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
internal struct NetloadCommandImpl { [FieldOffset(0x0)] internal IntPtr m_state; [FieldOffset(0x20)] internal OdRefCounter m_nRefCounter; }
[StructLayout(LayoutKind.Explicit, Size = 0x10)]
internal struct ExSystemServicesImpl { [FieldOffset(0x0)] internal IntPtr m_state; [FieldOffset(0x8)] internal OdRefCounter m_nRefCounter; }
[StructLayout(LayoutKind.Explicit, Size = 0xc8)]
internal struct ExHostAppServicesImpl { [FieldOffset(0x0)] internal IntPtr m_state; [FieldOffset(0xc0)] internal OdRefCounter m_nRefCounter; }
internal struct OdEdCommandStackPtr { internal IntPtr m_state; }
internal struct en { internal IntPtr m_state; }
internal struct ew { internal IntPtr m_state; }
internal struct jx { internal IntPtr m_state; }

// GCHandle slots (gcroot<Assembly>, gcroot<Type>, gcroot<String>, gcroot<IExtensionApplication>, gcroot<DisposableWrapper>).
internal struct AssemblyGCHandle { internal IntPtr m_handle; }
internal struct TypeGCHandle { internal IntPtr m_handle; }
internal struct StringGCHandle { internal IntPtr m_handle; }
internal struct ExtensionApplicationGCHandle { internal IntPtr m_handle; }
internal struct DisposableWrapperGCHandle { internal IntPtr m_handle; }

// Holders and smart pointers: the object's address in the first word.
internal unsafe struct NetloadCommandPtr { internal _NETLOAD_cmd.CMD* m_pCommand; }
internal unsafe struct dc { internal void* m_pObject; }
internal unsafe struct ExStringIOPtr { internal ExStringIO* m_pObject; }
internal unsafe struct OdRxObjectPtr { internal OdRxObject* m_pObject; }

/// <summary>The library's own module object: its lock count at 0x38 and its system data (the module handle) at 0x3c.</summary>
[StructLayout(LayoutKind.Explicit, Size = 0x48)]
internal unsafe struct DynamicMgModule
{
  [FieldOffset(0x0)] internal IntPtr m_state;
  [FieldOffset(0x38)] internal int m_nLockCount;
  [FieldOffset(0x3c)] internal void* m_hModule;
}
[StructLayout(LayoutKind.Explicit, Size = 0x40)]
internal struct StaticRxModule { [FieldOffset(0x0)] internal IntPtr m_state; [FieldOffset(0x38)] internal int m_nLockCount; }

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
  internal static void String_InitEmpty(OdString* text) { text->m_data = IntPtr.Zero; }

  internal static OdString* String_Construct(OdString* text, OdString* source)
  {
    String_InitEmpty(text);
    return String_Assign(text, source);
  }

  internal static OdString* String_Assign(OdString* text, ushort* source)
  {
    OdStringSet(text, source == null ? null : new string((char*)source));
    return text;
  }

  internal static void String_Destroy(OdString* text) { OdStringSet(text, null); }

  // OdTimeStamp: julianDay, msecsPastMidnight, setDate(month, day, year), setTime(hour, minute, second, msec).
  internal static uint TimeStamp_JulianDay(OdTimeStamp* time) { return time->m_julianDay; }

  internal static uint TimeStamp_MsecsPastMidnight(OdTimeStamp* time) { return time->m_msec; }

  internal static void TimeStamp_SetDate(OdTimeStamp* time, short month, short day, short year)
  {
    time->m_julianDay = (uint)((new DateTime(year, month, day) - DateTime.MinValue).Days + 1721426);
  }

  internal static void TimeStamp_SetTime(OdTimeStamp* time, short hour, short minute, short second, short msec)
  {
    time->m_msec = (uint)(((hour * 60 + minute) * 60 + second) * 1000 + msec);
  }

  // OdGeMatrix3d::operator==: every entry within the default tolerance.
  internal static bool GeMatrix3d_IsEqualTo(OdGeMatrix3d* matrix, OdGeMatrix3d* other)
  {
    for (int i = 0; i < 16; i++)
      if (Math.Abs(matrix->entry[i] - other->entry[i]) > 1e-10)
        return false;
    return true;
  }

  // OdGeExtents3d::addPoint.
  internal static void GeExtents3d_AddPoint(OdGeExtents3d* extents, OdGePoint3d* point)
  {
    extents->min.x = Math.Min(extents->min.x, point->x);
    extents->min.y = Math.Min(extents->min.y, point->y);
    extents->min.z = Math.Min(extents->min.z, point->z);
    extents->max.x = Math.Max(extents->max.x, point->x);
    extents->max.y = Math.Max(extents->max.y, point->y);
    extents->max.z = Math.Max(extents->max.z, point->z);
  }

  // The library's module object, made once for the module handle, and the object factory's class.
  internal static OdRxModule* ModuleObject;

  internal static DynamicMgModule* MgModule_CreateModule(int hModule)
  {
    var module = (DynamicMgModule*)NativeMemory.AllocZeroed((nuint)sizeof(DynamicMgModule));
    Construct(module, new NativeState("OdRxModule"));
    module->m_hModule = (void*)(nint)hModule;
    return module;
  }

  internal static OdRxClass* MgObjectFactoryBaseClass { get { return RxClass("OdMgObjectFactoryBase"); } }

  // OdRxObject::queryX: the object when it is of the protocol class.
  internal static OdRxObject* MgObjectFactoryBase_BaseQueryX(OdMgObjectFactoryBase* factory, OdRxClass* protocolClass)
  {
    return RxObject_IsKindOf((OdRxObject*)factory, protocolClass) ? (OdRxObject*)factory : null;
  }

  // The module's static objects need no teardown in the stand-in.
  internal static void ModuleStatic_DestroyAtExit() { }

  // Base destructors of the module, command and host services: the stand-in keeps nothing in them.
  internal static void MgModule_Destroy(OdMgModule* module) { }
  internal static void NetloadCommand_Destroy(_NETLOAD_cmd.CMD* command) { }
  internal static void ExHostAppServices_Destroy(ExHostAppServices* services) { }
  internal static void DbHostAppServices_Destroy(OdDbHostAppServices* services) { }

  // Smart pointers made from another one: they point at its object (the stand-in's objects are not counted).
  internal static void SmartPtr_InternalQueryX(dc* pointer, int pObject) { pointer->m_pObject = (void*)(nint)pObject; }
  internal static void ExStringIOPtr_InternalQueryX(ExStringIOPtr* pointer, int pObject) { pointer->m_pObject = (ExStringIO*)(nint)pObject; }

  // OdArray<OdGePoint3d>: end, begin and erase(first, last).
  internal static OdGePoint3d* GePoint3dArray_End(OdGePoint3dArray* array) { return array->m_pData == null ? null : array->m_pData + ArrayHeader(array->m_pData)->m_nLength; }
  internal static OdGePoint3d* GePoint3dArray_Begin(OdGePoint3dArray* array) { return array->m_pData; }

  internal static void GePoint3dArray_Erase(OdGePoint3dArray* array, OdGePoint3d* first, OdGePoint3d* last)
  {
    if (first == last)
      return;
    OdGePoint3d* end = GePoint3dArray_End(array);
    Buffer.MemoryCopy(last, first, (end - first) * sizeof(OdGePoint3d), (end - last) * sizeof(OdGePoint3d));
    ArrayHeader(array->m_pData)->m_nLength -= (int)(last - first);
  }

  // OdGePoint2dArray: end, begin and erase(first, last).
  internal static OdGePoint2d* GePoint2dArray_End(OdGePoint2dArray* array) { return (OdGePoint2d*)array->data + array->length; }
  internal static OdGePoint2d* GePoint2dArray_Begin(OdGePoint2dArray* array) { return (OdGePoint2d*)array->data; }

  internal static void GePoint2dArray_Erase(OdGePoint2dArray* array, OdGePoint2d* first, OdGePoint2d* last)
  {
    if (first == last)
      return;
    OdGePoint2d* end = GePoint2dArray_End(array);
    Buffer.MemoryCopy(last, first, (end - first) * sizeof(OdGePoint2d), (end - last) * sizeof(OdGePoint2d));
    array->length -= (int)(last - first);
  }

  // std::vector: _Orphan_all of the release container base does nothing; reserve room for count more; _Tidy.
  internal static void ContainerBase0_OrphanAll(std._Container_base0* container) { }

  internal static void GCHandleVector_Reserve(std.ExtensionApplicationGCHandleVector* vector, uint count)
  {
    long size = vector->_Mylast - vector->_Myfirst, capacity = vector->_Myend - vector->_Myfirst;
    if (capacity - size >= count)
      return;
    long newCapacity = Math.Max(capacity + capacity / 2, size + count);
    vector->_Myfirst = (ExtensionApplicationGCHandle*)NativeMemory.Realloc(vector->_Myfirst, (nuint)(newCapacity * sizeof(ExtensionApplicationGCHandle)));
    vector->_Mylast = vector->_Myfirst + size;
    vector->_Myend = vector->_Myfirst + newCapacity;
  }

  internal static void MgObjectFactoryVector_Reserve(std.MgObjectFactoryBaseVector* vector, uint count)
  {
    long size = vector->_Mylast - vector->_Myfirst, capacity = vector->_Myend - vector->_Myfirst;
    if (capacity - size >= count)
      return;
    long newCapacity = Math.Max(capacity + capacity / 2, size + count);
    vector->_Myfirst = (OdMgObjectFactoryBase**)NativeMemory.Realloc(vector->_Myfirst, (nuint)(newCapacity * sizeof(OdMgObjectFactoryBase*)));
    vector->_Mylast = vector->_Myfirst + size;
    vector->_Myend = vector->_Myfirst + newCapacity;
  }

  internal static void CommandVector_Tidy(std.NetloadCommandPtrVector* vector)
  {
    if (vector->_Myfirst != null)
      delete(vector->_Myfirst);
    vector->_Myfirst = vector->_Mylast = vector->_Myend = null;
  }

  // _Uninitialized_move of command holders (plain copies) and of GCHandle slots (each a new handle to the same object).
  internal static NetloadCommandPtr* CommandVector_UninitializedMove(NetloadCommandPtr* _First, NetloadCommandPtr* _Last, NetloadCommandPtr* _Dest, std.NetloadCommandPtrAllocator* al, int unused, std._Nonscalar_ptr_iterator_tag tag)
  {
    for (; _First != _Last; _First++, _Dest++)
      *_Dest = *_First;
    return _Dest;
  }

  internal static ExtensionApplicationGCHandle* GCHandleVector_UninitializedMove(ExtensionApplicationGCHandle* _First, ExtensionApplicationGCHandle* _Last, ExtensionApplicationGCHandle* _Dest, std.ExtensionApplicationGCHandleAllocator* al, int unused, std._Nonscalar_ptr_iterator_tag tag)
  {
    for (; _First != _Last; _First++, _Dest++)
      ExtensionApplicationGCHandleAllocator_ConstructValue(al, _Dest, _First);
    return _Dest;
  }

  internal static void* memmove(void* destination, void* source, uint count)
  {
    Buffer.MemoryCopy(source, destination, count, count);
    return destination;
  }
}
