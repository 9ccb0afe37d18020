// Stand-in for the native CAD SDK's graphics interface (OdGi): material colours and maps, light attenuation,
// shadow parameters, images, raster images with their conversion, and the edge style line type arrays.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: InternalsVisibleTo("TD_Mgd.Tests")]

// A material colour: method, factor, colour (the offsets MaterialSpecularComponent copies).
[StructLayout(LayoutKind.Explicit, Size = 0x18)]
internal struct OdGiMaterialColor
{
  [FieldOffset(0x0)] internal uint method;
  [FieldOffset(0x8)] internal double factor;
  [FieldOffset(0x10)] internal OdCmEntityColor color;
}

// How a material is mapped: projection, tiling, automatic transform, which fields are set, and the transform.
[StructLayout(LayoutKind.Sequential, Size = 0x90)]
internal struct OdGiMapper
{
  internal OdGiMapperProjectionEnum mappingType;
  internal OdGiMapperTilingEnum autoTransform;
  internal OdGiMapperAutoTransformEnum projectOnce;
  internal OdGiMapperFieldMaskEnum fieldmask;
  internal OdGeMatrix3d mappingXform;
}

internal enum OdGiMapperProjectionEnum { kProjectionPlanar }
internal enum OdGiMapperTilingEnum { kTilingTrue }
internal enum OdGiMapperAutoTransformEnum { kAutoTransformTrue }
internal enum OdGiMapperFieldMaskEnum { kFieldMaskDefault }

// A material map: its source, its mapper at 0x10 (MaterialMap.Mapper) and its blend factor; 0xa8 bytes (MaterialMap.Clone).
[StructLayout(LayoutKind.Explicit, Size = 0xa8)]
internal struct OdGiMaterialMap
{
  [FieldOffset(0x0)] internal int source;
  [FieldOffset(0x10)] internal OdGiMapper mapper;
  [FieldOffset(0xa0)] internal double blendFactor;
}

internal struct OdGiMaterialTexture { internal IntPtr m_state; }

// Light attenuation: the type at 0, the start and end limits at 8 and 16 (LightAttenuation).
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal struct OdGiLightAttenuation
{
  [FieldOffset(0)] internal int attenuationType;
  [FieldOffset(8)] internal double startLimit;
  [FieldOffset(16)] internal double endLimit;
}

internal struct OdGiShadowParameters { internal IntPtr m_state; }
internal struct OdGiShadowParameters2 { internal IntPtr m_state; }
internal struct OdGiImageBGRA32 { internal IntPtr m_state; }
internal partial struct OdGiRasterImage { internal IntPtr m_state; }
internal struct OdGiRasterImageDesc { internal IntPtr m_state; }

internal struct OdGiEdgeStyle
{
  internal enum LineType { }
}

// OdArray<OdGiEdgeStyle::LineType>.
internal unsafe struct NativeLinetypeArrayHandle
{
  internal OdGiEdgeStyle.LineType* data;
  internal int length;
  internal int capacity;
}

/// <summary>A raster image: its size and its pixels, row by row, as 0xAARRGGBB.</summary>
internal sealed class RasterImageState : NativeState
{
  internal int Width, Height;
  internal uint[] Pixels;
  internal RasterImageState(int width, int height, uint[] pixels) : base("OdGiRasterImage")
  {
    Width = width;
    Height = height;
    Pixels = pixels;
  }
}

internal static unsafe partial class Module1
{
  /// <summary>
  /// OdGiRasterImage::convert: a new image with brightness and contrast applied (50 leaves a channel as it is),
  /// faded towards the background by fade percent, mirrored, and inverted when asked. The stand-in keeps no
  /// palettes, so convertPaletteToRGB changes nothing.
  /// </summary>
  internal static OdGiRasterImage* RasterImageConvert(OdGiRasterImage* image, bool convertPaletteToRGB, double brightness,
    double contrast, double fade, uint background, bool flipX, bool flipY, bool invertColors)
  {
    var source = State<RasterImageState>(image);
    var pixels = new uint[source.Pixels.Length];
    for (int y = 0; y < source.Height; y++)
      for (int x = 0; x < source.Width; x++)
      {
        uint pixel = source.Pixels[y * source.Width + x];
        uint result = pixel & 0xFF000000;
        for (int shift = 0; shift < 24; shift += 8)
        {
          double c = (pixel >> shift & 0xFF) + (brightness - 50.0) * 255.0 / 50.0;
          c = (c - 127.5) * contrast / 50.0 + 127.5;
          c += ((background >> shift & 0xFF) - c) * fade / 100.0;
          uint channel = (uint)Math.Round(Math.Clamp(c, 0.0, 255.0));
          result |= (invertColors ? 255 - channel : channel) << shift;
        }
        int tx = flipX ? source.Width - 1 - x : x, ty = flipY ? source.Height - 1 - y : y;
        pixels[ty * source.Width + tx] = result;
      }
    return (OdGiRasterImage*)NewNative(new RasterImageState(source.Width, source.Height, pixels));
  }

  internal static int LinetypeArrayLength(NativeLinetypeArrayHandle* array)
  {
    return array->length;
  }

  internal static OdGiEdgeStyle.LineType* LinetypeArrayAt(NativeLinetypeArrayHandle* array, int index)
  {
    // An index out of range throws ArgumentOutOfRangeException in this stub, where OdArray throws
    // OdError_InvalidIndex.
    if (index < 0 || index >= array->length)
      throw new ArgumentOutOfRangeException(nameof(index));
    return array->data + index;
  }

  internal static void LinetypeArrayInsertAt(NativeLinetypeArrayHandle* array, int index, OdGiEdgeStyle.LineType value)
  {
    // As with LinetypeArrayAt, OdArray would throw OdError_InvalidIndex here rather than
    // ArgumentOutOfRangeException.
    if (index < 0 || index > array->length)
      throw new ArgumentOutOfRangeException(nameof(index));
    if (array->length == array->capacity)
    {
      array->capacity = Math.Max(4, array->capacity * 2);
      array->data = (OdGiEdgeStyle.LineType*)NativeMemory.Realloc(array->data, (nuint)(array->capacity * sizeof(OdGiEdgeStyle.LineType)));
    }
    for (int i = array->length; i > index; i--)
      array->data[i] = array->data[i - 1];
    array->data[index] = value;
    array->length++;
  }

  // begin()
  internal static OdGiEdgeStyle.LineType* LinetypeArrayBegin(NativeLinetypeArrayHandle* array)
  {
    return array->data;
  }

  // end()
  internal static OdGiEdgeStyle.LineType* LinetypeArrayEnd(NativeLinetypeArrayHandle* array)
  {
    return array->data + array->length;
  }

  // erase(first, last)
  internal static OdGiEdgeStyle.LineType* LinetypeArrayErase(NativeLinetypeArrayHandle* array, OdGiEdgeStyle.LineType* first, OdGiEdgeStyle.LineType* last)
  {
    long removed = last - first;
    OdGiEdgeStyle.LineType* end = array->data + array->length;
    for (OdGiEdgeStyle.LineType* p = first; p + removed < end; p++)
      *p = p[removed];
    array->length -= (int)removed;
    return first;
  }
}
