// Stand-in for the native CAD SDK: the plain value structs that every part of the native layer shares
// (points, vectors, matrices, extents, colours, object ids, strings), laid out as the wrappers read them.
using System;
using System.Runtime.InteropServices;

internal struct OdGePoint2d { internal double x, y; }
internal struct OdGeVector2d { internal double x, y; }
internal struct OdGePoint3d { internal double x, y, z; }
internal struct OdGeVector3d { internal double x, y, z; }
internal struct OdGeScale3d { internal double sx, sy, sz; }
internal unsafe struct OdGeMatrix3d { internal fixed double entry[16]; }
internal struct OdGeExtents3d { internal OdGePoint3d min, max; }

/// <summary>A colour as RGBM: method in the high byte, red, green, blue below it.</summary>
internal struct OdCmEntityColor
{
  internal uint m_RGBM;

  internal enum ColorMethod : byte
  {
    kByColor = 0xC2,
  }
}

/// <summary>An object id: the address of the native object it names (the stand-in has no id stubs).</summary>
internal struct OdDbObjectId { internal IntPtr m_id; }
internal struct OdDbStub { internal IntPtr m_state; }

/// <summary>A string: a pointer to a zero-terminated UTF-16 buffer the stand-in allocates, or zero when empty.</summary>
internal struct OdString { internal IntPtr m_data; }

internal static unsafe partial class Module1
{
  internal static string OdStringGet(OdString* text)
  {
    return text->m_data == IntPtr.Zero ? "" : Marshal.PtrToStringUni(text->m_data);
  }

  internal static void OdStringSet(OdString* text, string value)
  {
    if (text->m_data != IntPtr.Zero)
      Marshal.FreeHGlobal(text->m_data);
    text->m_data = string.IsNullOrEmpty(value) ? IntPtr.Zero : Marshal.StringToHGlobalUni(value);
  }
}
