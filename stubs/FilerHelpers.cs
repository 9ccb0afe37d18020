// Stand-in for the native CAD SDK: the native helpers that the filer and field evaluator callbacks of
// src/Module1.cs and src/Visual_C/Module1.Filers.cs call besides the filers (reference counts,
// smart pointers, OdArray buffers, std containers). Few of them are reached: the stand-in makes few of
// the calls that lead to them. The overrules' natives are in stubs/Overrules.cs.
using System;
using System.Runtime.InteropServices;
using System.Threading;

internal static partial class OdDb
{
  internal enum FilerSeekType
  {
    kSeekFromStart = 0,
    kSeekFromCurrent = 1,
    kSeekFromEnd = 2,
  }

  internal enum Intersect
  {
  }
}

internal static class Oda
{
  internal enum FileShareMode
  {
    kSharingNone,
    kSharingReadOnly,
    kSharingWriteOnly,
    kSharingReadWrite,
  }
}

namespace std
{
  internal unsafe struct aaa { internal void* m_pT; }
  internal unsafe struct ObjectIdSet { internal ObjectIdSetNodeBase._Node* _Myhead; }
  internal unsafe struct ObjectIdSetBase { internal ObjectIdSetNodeBase._Node* _Myhead; }
  internal struct ObjectIdSetNodeAllocator { }
  internal unsafe struct ObjectIdSetInsertResult { internal ObjectIdSetNodeBase._Node* _Ptr; internal byte _Second; }

  internal struct ObjectIdSetNodeBase
  {
    internal unsafe struct _Node
    {
      internal _Node* _Left;
      internal _Node* _Parent;
      internal _Node* _Right;
      internal OdDbObjectId _Myval;
      internal byte _Isnil;
    }
  }
}

namespace ATL
{
  internal unsafe struct IAcadBaseDatabaseComPtr { internal IAcadBaseDatabase* m_pT; }
}

internal struct IAcadBaseDatabase { internal IntPtr m_state; }
internal struct OdRefCounter { internal int m_count; }
internal unsafe struct im { internal void* m_ptr; }
internal unsafe struct tm { internal im* m_first; internal im* m_last; internal im* m_end; }
internal unsafe struct OdDbObjectReactorPtr { internal OdRxObject* m_ptr; }
internal unsafe struct OdDbDwgFilerPtr { internal OdRxObject* m_pPtr; }
internal unsafe struct OdBaseObjectPtr { internal OdRxObject* m_pPtr; }
internal struct OdMgObjectReactorImpl { internal IntPtr m_state; }
internal struct OdDbObjectReactor { internal IntPtr m_state; }
internal struct OdValue { internal IntPtr m_state; }
internal struct OdFieldValue { internal IntPtr m_state; }
internal struct OdFdFieldEvaluator { internal IntPtr m_state; }
internal struct OdFdFieldEvaluatorLoader { internal IntPtr m_state; }
internal struct OdMgFieldEvaluator { internal IntPtr m_state; }
internal struct FieldEvaluatorGcRoot { internal IntPtr m_owner; }
internal struct OdMgFieldEvaluatorImpl { internal IntPtr m_state; }
internal struct OdFdFieldEvaluatorLoaderImpl { internal IntPtr m_state; }

/// <summary>An OdArray: a pointer to its first element; the 16 bytes before it hold its header.</summary>
internal unsafe struct OdArrayBuffer { internal int m_nRefCounter; internal int m_nGrowBy; internal int m_nAllocated; internal int m_nLength; }
internal unsafe struct OdDbGraphNodePtrArray { internal OdDbGraphNode** m_pData; }
internal unsafe struct OdGePoint3dArray { internal OdGePoint3d* m_pData; }
internal unsafe struct OdFieldValueArray { internal OdFieldValue* m_pData; }

internal static unsafe partial class Module1
{
  internal static void* odrxAlloc(ulong size)
  {
    return NativeMemory.AllocZeroed((nuint)size);
  }

  internal static void odrxFree(void* p)
  {
    NativeMemory.Free(p);
  }

  internal static void OdRefCounter_addRef(OdRefCounter* counter) { RefCounterIncrement(counter); }

  internal static int OdRefCounter_release(OdRefCounter* counter) { return Interlocked.Decrement(ref counter->m_count); }

  /// <summary>Releases a native object the stand-in made.</summary>
  internal static void RxObject_Destroy(OdRxObject* p)
  {
    OdRxObjectRelease(p);
  }

  internal static void OdRxObject_dtor(OdRxObject* p) { OdRxObjectRelease(p); }

  internal static void OdValue_dtor(OdValue* p) { OdRxObjectRelease((OdRxObject*)p); }

  /// <summary>Points the smart pointer at the object (the stand-in's objects are not counted).</summary>
  internal static void SmartPtr_Assign(OdDbObjectReactorPtr* smartPtr, OdRxObject* p) { smartPtr->m_ptr = p; }

  /// <summary>
  /// Like SmartPtr_Assign, this and SmartPtr_AssignFromBasePtr only store the pointer, unlike the
  /// SDK's smart pointers, which add a reference to the new object and release the old one.
  /// </summary>
  internal static void RxObjectPtrAssign(OdRxObjectPtr* smartPtr, OdRxObject* p) { smartPtr->m_pObject = p; }

  internal static void SmartPtr_AssignFromBasePtr(OdDbDwgFilerPtr* smartPtr, OdRxObject* p) { smartPtr->m_pPtr = p; }

  private static OdArrayBuffer* ArrayHeader(void* data) { return (OdArrayBuffer*)((byte*)data - 16); }

  /// <summary>A new OdArray buffer (header and room for physicalLength elements of 8 bytes).</summary>
  internal static OdArrayBuffer* FieldValueArrayAllocate(uint physicalLength, int growLength)
  {
    var buffer = (OdArrayBuffer*)odrxAlloc(16 + 8ul * physicalLength);
    buffer->m_nRefCounter = 1;
    buffer->m_nGrowBy = growLength;
    buffer->m_nAllocated = (int)physicalLength;
    return buffer;
  }

  /// <summary>Drops the array's elements: it holds plain pointers, so only its length changes.</summary>
  internal static void DimDataArrayDestroy(OdDbDimDataPtrArray* array, int length, OdDbDimData** data) { if (data != null) ArrayHeader(data)->m_nLength -= length; }

  internal static OdDbGraphNode** GraphNodeArrayData(OdDbGraphNodePtrArray* array) { return array->m_pData; }
  internal static int GraphNodeArrayLength(OdDbGraphNodePtrArray* array) { return array->m_pData == null ? 0 : ArrayHeader(array->m_pData)->m_nLength; }
  internal static void GraphNodeArrayDestroy(OdDbGraphNodePtrArray* array, int length, OdDbGraphNode** data) { if (data != null) ArrayHeader(data)->m_nLength -= length; }

  /// <summary>Runs func when the module unloads: the stand-in keeps it for the process exit.</summary>
  internal static int _atexit_m(delegate*<void> func)
  {
    AppDomain.CurrentDomain.ProcessExit += (s, e) => func();
    return 0;
  }

  /// <summary>The module's static objects need no teardown in the stand-in.</summary>
  internal static void FilerStatic_DestroyAtExit() { }

  /// <summary>The first node of the tree whose key is not less than the key (the head when none).</summary>
  internal static std.ObjectIdSetNodeBase._Node* ObjectIdSet_LowerBoundNode(std.ObjectIdSetBase* tree, OdDbObjectId* key)
  {
    std.ObjectIdSetNodeBase._Node* found = tree->_Myhead;
    std.ObjectIdSetNodeBase._Node* node = tree->_Myhead->_Parent;
    while (node->_Isnil == 0)
    {
      if (node->_Myval.m_id < key->m_id)
        node = node->_Right;
      else
      {
        found = node;
        node = node->_Left;
      }
    }
    return found;
  }

  internal static void ObjectIdSetIteratorPair_Construct(std.ObjectIdSet* tree, std.ObjectIdSetInsertResult* result, std.ObjectIdSetNodeBase._Node* node, bool second)
  {
    result->_Ptr = node;
    result->_Second = second ? (byte)1 : (byte)0;
  }

  internal static im* SmartPtrVector_Begin(tm* vector) { return vector->m_first; }
  internal static im* SmartPtrVector_End(tm* vector) { return vector->m_last; }

  /// <summary>Clears the elements in [first, last) and makes the vector end at first.</summary>
  internal static void SmartPtrVector_Erase(tm* vector, im* first, im* last)
  {
    for (im* p = first; p < last; p++)
      p->m_ptr = null;
    // Elements from last up to the old end are dropped as well, and none is released, unlike
    // std::vector::erase, which moves them down to first and destroys only the erased ones.
    vector->m_last = first;
  }
}
