// Stand-in for the native CAD SDK: the point, double and curve-pointer arrays a hatch loop is read from.
using System;
using System.Runtime.InteropServices;

// OdGePoint2dArray: x, y pairs.
internal unsafe struct OdGePoint2dArray
{
  internal double* data;
  internal int length;
}

// OdGeDoubleArray.
internal unsafe struct OdGeDoubleArray
{
  internal double* data;
  internal int length;
}

// OdArray<OdGeCurve2d*>: the curves are not owned.
internal unsafe struct OdGeCurve2dPtrArray
{
  internal IntPtr* data;
  internal int length;
}

internal static unsafe partial class Module1
{
  // A new native curve array holding the curve pointers of source (none when source is null).
  internal static OdGeCurve2dPtrArray* Curve2dArrayCopy(OdGeCurve2dPtrArray* source)
  {
    int length = source == null ? 0 : source->length;
    OdGeCurve2dPtrArray* array = (OdGeCurve2dPtrArray*)NativeMemory.Alloc((nuint)sizeof(OdGeCurve2dPtrArray));
    array->data = (IntPtr*)NativeMemory.Alloc((nuint)(Math.Max(length, 1) * sizeof(IntPtr)));
    array->length = length;
    for (int i = 0; i < length; i++)
      array->data[i] = source->data[i];
    return array;
  }

  internal static void Curve2dArrayDelete(OdGeCurve2dPtrArray* array)
  {
    NativeMemory.Free(array->data);
    NativeMemory.Free(array);
  }
}
