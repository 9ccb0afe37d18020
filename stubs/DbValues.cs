// Stand-in for the native CAD SDK: the point, double and curve-pointer arrays a hatch loop is read from.
#pragma warning disable CS8981 // the native array names are the ones the code uses
using System;
using System.Runtime.InteropServices;

// OdGePoint2dArray: x, y pairs.
internal unsafe struct cp
{
  internal double* data;
  internal int length;
}

// OdGeDoubleArray.
internal unsafe struct ig
{
  internal double* data;
  internal int length;
}

// OdArray<OdGeCurve2d*>: the curves are not owned.
internal unsafe struct yc
{
  internal IntPtr* data;
  internal int length;
}

internal static unsafe partial class Module1
{
  // A new native curve array holding the curve pointers of source (none when source is null).
  internal static yc* Curve2dArrayCopy(yc* source)
  {
    int length = source == null ? 0 : source->length;
    yc* array = (yc*)NativeMemory.Alloc((nuint)sizeof(yc));
    array->data = (IntPtr*)NativeMemory.Alloc((nuint)(Math.Max(length, 1) * sizeof(IntPtr)));
    array->length = length;
    for (int i = 0; i < length; i++)
      array->data[i] = source->data[i];
    return array;
  }

  internal static void Curve2dArrayDelete(yc* array)
  {
    NativeMemory.Free(array->data);
    NativeMemory.Free(array);
  }
}
