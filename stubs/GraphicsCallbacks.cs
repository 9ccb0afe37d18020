// Stand-in for the native CAD SDK: the OdMg objects through which native code calls managed implementations
// of sub-entity traits, draws, viewports and geometry (their class, the handle of the managed object and,
// for the reference-counted ones, the counter), and the plain natives their callbacks use.
using System;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe struct OdMgSubEntityTraits { internal IntPtr m_state; internal void* pImpObj; }
internal unsafe struct SubEntityTraitsImpl { internal IntPtr m_state; internal void* pImpObj; internal OdRefCounter refCounter; }
internal unsafe struct OdMgCommonDraw { internal IntPtr m_state; internal void* pImpObj; }
internal unsafe struct OdMgViewportDraw { internal IntPtr m_state; internal void* pImpObj; }
internal unsafe struct ViewportDrawImpl { internal IntPtr m_state; internal void* pImpObj; internal OdRefCounter refCounter; }
internal unsafe struct OdMgViewport { internal IntPtr m_state; internal void* pImpObj; }
internal unsafe struct ViewportImpl { internal IntPtr m_state; internal void* pImpObj; internal OdRefCounter refCounter; }
internal unsafe struct ViewportRoot { internal IntPtr m_state; internal void* pImpObj; }
internal unsafe struct OdMgGeometry { internal IntPtr m_state; internal void* pImpObj; }
internal unsafe struct GeometryImpl { internal IntPtr m_state; internal void* pImpObj; internal OdRefCounter refCounter; }
internal struct OdGiViewport { internal IntPtr m_state; }
internal struct OdGiSelfGdiDrawable { internal IntPtr m_state; }
internal struct OdGiMetafile { internal IntPtr m_state; }

internal partial struct OdGiRasterImage
{
  // The layout of a pixel: bits per pixel and each channel's offset and width.
  internal struct tagPixelFormatInfo
  {
    internal byte redOffset, numRedBits, greenOffset, numGreenBits, blueOffset, numBlueBits, alphaOffset, numAlphaBits, bitsPerPixel;
  }
}

internal static partial class OdDb
{
  internal enum LineWeight { }
  internal enum PlotStyleNameType { }
}

internal static unsafe partial class Module1
{
  internal static void RefCounterIncrement(OdRefCounter* counter) { Interlocked.Increment(ref counter->m_count); }
  internal static int RefCounterValue(OdRefCounter* counter) { return counter->m_count; }

  // ~OdMgSubEntityTraits, ~OdMgCommonDraw: let go of the managed object.
  internal static void OdMgSubEntityTraitsDestruct(OdMgSubEntityTraits* traits) { FreeImpObj(&traits->pImpObj); }
  internal static void CommonDrawDestruct(OdMgCommonDraw* draw) { FreeImpObj(&draw->pImpObj); }

  // ~OdRxObject: the stand-in keeps nothing in the object itself.
  internal static void RxObjectDestruct(OdRxObject* obj) { }

  // OdString::operator=
  internal static void StringAssign(OdString* target, OdString* source) { OdStringSet(target, OdStringGet(source)); }
}
