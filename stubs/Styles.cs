// Stand-in for the native CAD SDK: visual styles with their display, edge and face styles, plot styles
// and their data, the plot settings validator and the grid properties of table cells.
using System;
using System.Collections.Generic;

internal struct OdDbVisualStyle { internal IntPtr m_state; }
internal struct OdGiDisplayStyle { internal IntPtr m_state; }
internal struct OdGiFaceStyle { internal IntPtr m_state; }

internal struct OdGiVisualStyle
{
  /// <summary>
  /// The visual style types have no members in this stub, so DbVisualStyle_GetType and
  /// DbVisualStyle_SetType pass only the bare number; the real OdGiVisualStyle::Type names each
  /// type.
  /// </summary>
  internal enum Type { }
}

/// <summary>A display, edge or face style: its settings by name.</summary>
internal sealed class GiStyleState : NativeState
{
  internal readonly SortedDictionary<string, string> Props = new SortedDictionary<string, string>(StringComparer.Ordinal);
  internal GiStyleState(string className) : base(className) { }
}

internal static unsafe partial class Module1
{
  [System.Runtime.CompilerServices.ModuleInitializer]
  internal static void RegisterStyles()
  {
    AddParents("OdDbVisualStyle", "AcDbObject");
  }

  /// <summary>The display, edge and face style of each visual style, by its address and the style's class.</summary>
  private static readonly Dictionary<(IntPtr, string), IntPtr> s_visualStyleParts = new Dictionary<(IntPtr, string), IntPtr>();

  internal static void* NewGiStyle(string className)
  {
    return NewNative(new GiStyleState(className));
  }

  /// <summary>Copies the settings of one style into another.</summary>
  private static void CopyGiStyle(void* destination, void* source)
  {
    SortedDictionary<string, string> target = State<GiStyleState>(destination).Props;
    target.Clear();
    foreach (KeyValuePair<string, string> setting in State<GiStyleState>(source).Props)
      target[setting.Key] = setting.Value;
  }

  private static void* VisualStylePart(OdDbVisualStyle* style, string className)
  {
    IntPtr part;
    if (!s_visualStyleParts.TryGetValue(((IntPtr)style, className), out part))
      s_visualStyleParts[((IntPtr)style, className)] = part = (IntPtr)NewGiStyle(className);
    return (void*)part;
  }

  internal static OdGiVisualStyle.Type DbVisualStyle_GetType(OdDbVisualStyle* style) { return (OdGiVisualStyle.Type)(int)Obj(style).Number("Type"); }
  internal static void DbVisualStyle_SetType(OdDbVisualStyle* style, OdGiVisualStyle.Type type) { Obj(style).SetNumber("Type", (int)type); }
  internal static OdGiFaceStyle* DbVisualStyle_GetFaceStyle(OdDbVisualStyle* style) { return (OdGiFaceStyle*)VisualStylePart(style, "OdGiFaceStyle"); }
  internal static void DbVisualStyle_SetFaceStyle(OdDbVisualStyle* style, OdGiFaceStyle* face) { CopyGiStyle(DbVisualStyle_GetFaceStyle(style), face); }
  internal static OdGiEdgeStyle* DbVisualStyle_GetEdgeStyle(OdDbVisualStyle* style) { return (OdGiEdgeStyle*)VisualStylePart(style, "OdGiEdgeStyle"); }
  internal static void DbVisualStyle_SetEdgeStyle(OdDbVisualStyle* style, OdGiEdgeStyle* edge) { CopyGiStyle(DbVisualStyle_GetEdgeStyle(style), edge); }
  internal static OdGiDisplayStyle* DbVisualStyle_GetDisplayStyle(OdDbVisualStyle* style) { return (OdGiDisplayStyle*)VisualStylePart(style, "OdGiDisplayStyle"); }
  internal static void DbVisualStyle_SetDisplayStyle(OdDbVisualStyle* style, OdGiDisplayStyle* display) { CopyGiStyle(DbVisualStyle_GetDisplayStyle(style), display); }
  internal static void GiDisplayStyle_Assign(OdGiDisplayStyle* destination, OdGiDisplayStyle* source) { CopyGiStyle(destination, source); }
  internal static void GiEdgeStyle_Assign(OdGiEdgeStyle* destination, OdGiEdgeStyle* source) { CopyGiStyle(destination, source); }
  internal static void GiFaceStyle_Assign(OdGiFaceStyle* destination, OdGiFaceStyle* source) { CopyGiStyle(destination, source); }
}

internal struct OdPsPlotStyle { internal IntPtr m_state; }
internal struct OdPsPlotStyleTable { internal IntPtr m_state; }
internal struct OdDbPlotSettingsValidator { internal IntPtr m_state; }

/// <summary>A plot style's data at the offsets PlotStyleData reads: colour, flags (bit 0 dither, bit 1 grey
/// scale), adaptive linetype, screening, pens, linetype, fill, line end and join styles, pattern size, lineweight.</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 40)]
internal struct OdPsPlotStyleData
{
  [System.Runtime.InteropServices.FieldOffset(0)] internal OdCmEntityColor color;
  [System.Runtime.InteropServices.FieldOffset(4)] internal short flags;
  [System.Runtime.InteropServices.FieldOffset(6)] internal byte adaptiveLinetype;
  [System.Runtime.InteropServices.FieldOffset(8)] internal short screening;
  [System.Runtime.InteropServices.FieldOffset(10)] internal short physicalPenNumber;
  [System.Runtime.InteropServices.FieldOffset(12)] internal short virtualPenNumber;
  [System.Runtime.InteropServices.FieldOffset(14)] internal short lineType;
  [System.Runtime.InteropServices.FieldOffset(16)] internal short fillStyle;
  [System.Runtime.InteropServices.FieldOffset(18)] internal short lineEndStyle;
  [System.Runtime.InteropServices.FieldOffset(20)] internal short lineJoinStyle;
  [System.Runtime.InteropServices.FieldOffset(24)] internal double linePatternSize;
  [System.Runtime.InteropServices.FieldOffset(32)] internal double lineweight;
}

/// <summary>The grid properties of a table cell edge, 48 bytes, opaque. Not laid out for GridPropertyParameter.GetGridProperty
/// (nothing in src calls it): the 24-byte stand-in OdCmColor it copies to +16 would overlap its Visibility write at +32.</summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
internal struct OdGridProperty { }

internal static unsafe partial class Module1
{
  /// <summary>Copies a colour (OdCmColor::operator=).</summary>
  internal static void CmColor_Assign(OdCmColor* destination, OdCmColor* source)
  {
    destination->m_color = source->m_color;
    OdStringSet(&destination->m_colorName, OdStringGet(&source->m_colorName));
    OdStringSet(&destination->m_bookName, OdStringGet(&source->m_bookName));
  }
}
