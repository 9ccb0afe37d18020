// Stand-in for the host application: the graphics objects a host hands to TD_Mgd (material colours and maps,
// light attenuation, raster images, edge line type arrays) and what it reads back from them.
using System;
using System.Runtime.InteropServices;

namespace StandIn
{
  public static unsafe partial class NativeHost
  {
    /// <summary>A native material colour (method, factor, colour as 0xRRGGBB).</summary>
    public static IntPtr NewMaterialColor(uint method, double factor, uint color)
    {
      var p = (OdGiMaterialColor*)Module1.@new((ulong)sizeof(OdGiMaterialColor));
      p->method = method;
      p->factor = factor;
      p->color.m_RGBM = color;
      return (IntPtr)p;
    }

    /// <summary>A native material map with the given source and blend factor.</summary>
    public static IntPtr NewMaterialMap(int source, double blendFactor)
    {
      var p = (OdGiMaterialMap*)Module1.@new((ulong)sizeof(OdGiMaterialMap));
      p->source = source;
      p->blendFactor = blendFactor;
      return (IntPtr)p;
    }

    /// <summary>A native light attenuation (no attenuation, no limits).</summary>
    public static IntPtr NewLightAttenuation()
    {
      return (IntPtr)Module1.@new((ulong)sizeof(OdGiLightAttenuation));
    }

    /// <summary>The start and end limits of a native light attenuation.</summary>
    public static double[] LightAttenuationLimits(IntPtr attenuation)
    {
      var p = (OdGiLightAttenuation*)attenuation;
      return new[] { p->startLimit, p->endLimit };
    }

    /// <summary>A native raster image of the given size; pixels row by row as 0xAARRGGBB.</summary>
    public static IntPtr NewRasterImage(int width, int height, uint[] pixels)
    {
      return (IntPtr)Module1.NewNative(new RasterImageState(width, height, (uint[])pixels.Clone()));
    }

    /// <summary>The pixels of a native raster image, row by row as 0xAARRGGBB.</summary>
    public static uint[] RasterImagePixels(IntPtr image)
    {
      return (uint[])Module1.State<RasterImageState>((void*)image).Pixels.Clone();
    }

    /// <summary>A new, empty native array of edge line types.</summary>
    public static IntPtr NewLinetypeArray()
    {
      return (IntPtr)Module1.@new((ulong)sizeof(NativeLinetypeArrayHandle));
    }
  }
}
