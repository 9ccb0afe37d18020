// Stand-in for the host application: the graphics objects a host hands to TD_Mgd (material colours and maps,
// light attenuation, raster images, edge line type arrays, clip boundaries, text styles), the renderer that
// draws a drawable, and what it reads back from them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Teigha.GraphicsInterface;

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

    /// <summary>A native clip boundary (no clipping, no transforms).</summary>
    public static IntPtr NewClipBoundary()
    {
      return (IntPtr)Module1.@new((ulong)sizeof(OdGiClipBoundary));
    }

    /// <summary>A native text style of the given name.</summary>
    public static IntPtr NewTextStyle(string name)
    {
      var style = (OdGiTextStyle*)Module1.@new((ulong)sizeof(OdGiTextStyle));
      Module1.OdStringSet(&style->styleName, name);
      return (IntPtr)style;
    }

    /// <summary>
    /// Renders a drawable for the drawing database (zero for none): the renderer wraps it in a native OdMg drawable
    /// and asks that, through the drawable callbacks, for its attributes, then to draw itself. Returns the
    /// renderer's world draw, which keeps what was drawn.
    /// </summary>
    public static IntPtr Draw(Drawable drawable, IntPtr database, bool plotGeneration)
    {
      OdGiWorldDraw* worldDraw = Module1.NewWorldDraw(database, plotGeneration);
      OdMgGiDrawable* native = Module1.NewMgGiDrawable(drawable);
      try
      {
        Module1.RenderWorld((OdGiDrawable*)native, worldDraw);
      }
      finally
      {
        Module1.ReleaseMgGiDrawable(native);
      }
      return (IntPtr)worldDraw;
    }

    /// <summary>
    /// Renders a drawable for the viewport of the id on the drawing database (zero for none): the renderer wraps it in a
    /// native OdMg drawable and asks that, through the drawable callbacks, for its logical flags, then to draw itself for
    /// the viewport. Returns the renderer's viewport draw, which keeps what was drawn.
    /// </summary>
    public static IntPtr DrawViewport(Drawable drawable, IntPtr database, int viewportId, out int logicalFlags)
    {
      OdGiViewportDraw* viewportDraw = Module1.NewViewportDraw(database, (uint)viewportId);
      OdMgGiDrawable* native = Module1.NewMgGiDrawable(drawable);
      try
      {
        logicalFlags = (int)Module1.DrawableViewportDrawLogicalFlags(native, viewportDraw);
        Module1.DrawableViewportDraw(native, viewportDraw);
      }
      finally
      {
        Module1.ReleaseMgGiDrawable(native);
      }
      return (IntPtr)viewportDraw;
    }

    /// <summary>
    /// Asks a drawable for its attributes with plain drawable traits (not an entity's sub-entity traits), as a host does
    /// for a drawable that draws no entity (a view's background or visual style): the renderer wraps it in a native OdMg
    /// drawable and asks that through the set-attributes callback. Returns the drawable's attribute flags.
    /// </summary>
    public static int SetAttributes(Drawable drawable)
    {
      var traits = (OdGiDrawableTraits*)Module1.NewNative(new NativeState("OdGiDrawableTraits"));
      OdMgGiDrawable* native = Module1.NewMgGiDrawable(drawable);
      try
      {
        return (int)Module1.DrawableSetAttributes(native, traits);
      }
      finally
      {
        Module1.ReleaseMgGiDrawable(native);
        Module1.OdRxObjectRelease((OdRxObject*)traits);
      }
    }

    /// <summary>The primitives the renderer received (in the world or a viewport), in order, one line each.</summary>
    public static string[] Drawn(IntPtr worldDraw)
    {
      return Module1.Recorder((void*)Module1.WorldDraw((void*)worldDraw).Geometry).Drawn.ToArray();
    }

    /// <summary>The sub-entity traits the renderer holds after drawing, by name.</summary>
    public static IDictionary<string, string> Traits(IntPtr worldDraw)
    {
      var t = Module1.State<SubEntityTraitsState>((void*)Module1.WorldDraw((void*)worldDraw).Traits);
      Func<object, string> text = value => Convert.ToString(value, CultureInfo.InvariantCulture);
      return new Dictionary<string, string>
      {
        { "Color", text(t.Color) }, { "TrueColor", t.TrueColor.ToString("X8", CultureInfo.InvariantCulture) },
        { "Layer", text(t.Layer.ToInt64()) }, { "LineType", text(t.LineType.ToInt64()) }, { "Material", text(t.Material.ToInt64()) },
        { "VisualStyle", text(t.VisualStyle.ToInt64()) }, { "LineWeight", text(t.LineWeight) }, { "LineTypeScale", text(t.LineTypeScale) },
        { "Thickness", text(t.Thickness) }, { "Transparency", t.Transparency.ToString("X8", CultureInfo.InvariantCulture) },
        { "FillType", text(t.FillType) }, { "DrawFlags", text(t.DrawFlags) }, { "Sectionable", text(t.Sectionable) },
        { "SelectionGeom", text(t.SelectionGeom) }, { "SelectionMarker", text(t.SelectionMarker.ToInt64()) },
        { "Mapper", text(t.Mapper.ToInt64()) }, { "Lights", string.Join(",", t.Lights.ConvertAll(l => text(l.ToInt64()))) },
      };
    }
  }
}
