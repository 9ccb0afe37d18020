// Stand-in for the native CAD SDK. Every native object is a small block of unmanaged memory whose
// first word is a GCHandle to the managed state the stand-in keeps for it; the wrappers only ever see
// the block's address, as they would see a native object's.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal enum OdResult
{
  eOk = 0,
  eNotImplementedYet = 1,
  eNotSupportedInDwgApi = 2,
  eBadDxfSequence = 3,
  eFileNotFound = 4,
  eNullObjectId = 5,
  eWasErased = 6,
  eInvalidInput = 7,
  eNotApplicable = 8,
}

internal struct OdRxObject { internal IntPtr m_state; }
internal struct OdRxModule { internal IntPtr m_state; }

/// <summary>The state of one native object; ClassName is what its isA() names.</summary>
internal class NativeState
{
  internal string ClassName;
  internal NativeState(string className) { ClassName = className; }
}

internal static unsafe partial class Module1
{
  private static int s_initCount;

  internal static bool IsInitialized { get { return s_initCount > 0; } }

  internal static void odInitialize() { s_initCount++; }

  internal static void odUninitialize() { if (s_initCount > 0) s_initCount--; }

  /// <summary>The blocks new has handed out and delete has not yet freed, as a debug heap keeps them.</summary>
  private static readonly HashSet<IntPtr> s_allocated = new HashSet<IntPtr>();

  internal static void* @new(ulong size)
  {
    // Zeroed here, unlike C++ operator new, which leaves raw memory uninitialized.
    void* p = NativeMemory.AllocZeroed((nuint)size);
    lock (s_allocated) s_allocated.Add((IntPtr)p);
    return p;
  }

  internal static void delete(void* memory)
  {
    lock (s_allocated) s_allocated.Remove((IntPtr)memory);
    NativeMemory.Free(memory);
  }

  /// <summary>Whether p is a block new handed out that delete has not freed.</summary>
  internal static bool IsAllocated(void* p)
  {
    lock (s_allocated) return s_allocated.Contains((IntPtr)p);
  }

  /// <summary>Makes the block at p the native object that state describes.</summary>
  internal static void* Construct(void* p, NativeState state)
  {
    *(IntPtr*)p = GCHandle.ToIntPtr(GCHandle.Alloc(state));
    return p;
  }

  internal static void* NewNative(NativeState state)
  {
    if (!IsInitialized)
      throw new InvalidOperationException("The runtime is not started: create a Teigha.Runtime.Services first.");
    return Construct(@new(16), state);
  }

  internal static T State<T>(void* p) where T : NativeState
  {
    return (T)GCHandle.FromIntPtr(*(IntPtr*)p).Target;
  }

  internal static string RxClassName(OdRxObject* p)
  {
    return State<NativeState>(p).ClassName;
  }

  /// <summary>Records, for each pair (class, parent), the class a native class derives from.</summary>
  internal static void AddParents(params string[] pairs)
  {
    for (int i = 0; i + 1 < pairs.Length; i += 2)
      s_parents[pairs[i]] = pairs[i + 1];
  }

  /// <summary>The class a native class derives from, or null for OdRxObject.</summary>
  internal static string RxParentClassName(string className)
  {
    string parent;
    return s_parents.TryGetValue(className, out parent) ? parent : null;
  }

  private static readonly Dictionary<string, string> s_parents = new Dictionary<string, string>
  {
    { "AcDbObject", "OdRxObject" }, { "OdDbDatabase", "OdRxObject" }, { "OdDbXrefGraph", "OdDbGraph" },
    { "OdDbGraph", "OdRxObject" }, { "AcDbHostApplicationServices", "OdRxObject" }, { "OdDbDwgFiler", "OdRxObject" },
    { "AcDbEntity", "AcDbObject" }, { "AcDbCurve", "AcDbEntity" }, { "AcDbCircle", "AcDbCurve" },
    { "AcDbText", "AcDbEntity" }, { "AcDbSymbolTable", "AcDbObject" }, { "AcDbBlockTable", "AcDbSymbolTable" },
    { "AcDbSymbolTableRecord", "AcDbObject" }, { "AcDbBlockTableRecord", "AcDbSymbolTableRecord" },
    { "AcDbDimStyleTableRecord", "AcDbSymbolTableRecord" },
  };

  /// <summary>Releases the native object: frees its state handle and its block.</summary>
  internal static void OdRxObjectRelease(OdRxObject* p)
  {
    // Frees at once with no reference count, whereas the SDK's release deletes only when the count
    // reaches zero.
    if (State<NativeState>(p) is DbDatabaseState) NotifyDatabaseGoodbye((OdDbDatabase*)p);
    GCHandle.FromIntPtr(p->m_state).Free();
    delete(p);
  }
}
