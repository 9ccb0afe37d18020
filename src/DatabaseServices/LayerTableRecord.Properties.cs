using System;
using System.Globalization;

namespace Teigha.DatabaseServices
{
  public partial class LayerTableRecord
  {
    /// <summary>
    /// Constructs a new instance of this class given a pointer to an unmanaged ObjectDb object
    /// </summary>
    protected internal LayerTableRecord(IntPtr obj, bool autoDelete) : base(obj, autoDelete)
    {
    }

    /// <summary>
    /// The colour of the layer.
    /// </summary>
    public unsafe Colors.Color Color
    {
      get
      {
        // The wrapper owns a fresh native colour, so each get returns a separate object to
        // dispose.
        return new Colors.Color(new IntPtr(Module1.LayerGetColor(GetImpObj())), true);
      }
    }

    /// <summary>
    /// The line weight of the layer.
    /// </summary>
    public unsafe LineWeight LineWeight
    {
      get { return (LineWeight)Module1.LayerGetLineWeight(GetImpObj()); }
    }

    /// <summary>
    /// The id of the layer's linetype.
    /// </summary>
    public unsafe ObjectId LinetypeObjectId
    {
      // The property name string picks the id on the native side and must match it exactly.
      get { return new ObjectId(Module1.LayerGetId(GetImpObj(), "LinetypeObjectId")); }
    }

    /// <summary>
    /// The id of the layer's plot style name.
    /// </summary>
    public unsafe ObjectId PlotStyleNameId
    {
      get { return new ObjectId(Module1.LayerGetId(GetImpObj(), "PlotStyleNameId")); }
    }

    public unsafe void SetColorOverride(Colors.Color color, ObjectId viewportId)
    {
      // The colour is sent as its RGBM integer in invariant-culture text, so the current culture
      // cannot change the digits.
      Module1.LayerSetOverride(GetImpObj(), "Color", viewportId.m_id, Module1.CmColorRGBM(color.GetImpObj()).ToString(CultureInfo.InvariantCulture));
    }

    public unsafe void RemoveColorOverride(ObjectId viewportId)
    {
      Module1.LayerRemoveOverride(GetImpObj(), "Color", viewportId.m_id);
    }

    public unsafe void SetLinetypeObjectIdOverride(ObjectId linetypeId, ObjectId viewportId)
    {
      // Set and remove must use the same key. This pairs with the "Linetype" key in
      // RemoveLinetypeOverride.
      Module1.LayerSetIdOverride(GetImpObj(), "Linetype", viewportId.m_id, linetypeId.m_id);
    }

    public unsafe void RemoveLinetypeOverride(ObjectId viewportId)
    {
      Module1.LayerRemoveOverride(GetImpObj(), "Linetype", viewportId.m_id);
    }

    public unsafe void SetLineWeightOverride(LineWeight lineWeight, ObjectId viewportId)
    {
      // Sends the enum's integer as text, e.g. LineWeight025 as "25" and ByLayer as "-1".
      Module1.LayerSetOverride(GetImpObj(), "LineWeight", viewportId.m_id, ((int)lineWeight).ToString(CultureInfo.InvariantCulture));
    }

    public unsafe void RemoveLineWeightOverride(ObjectId viewportId)
    {
      Module1.LayerRemoveOverride(GetImpObj(), "LineWeight", viewportId.m_id);
    }

    public unsafe void SetPlotStyleNameIdOverride(ObjectId plotStyleNameId, ObjectId viewportId)
    {
      // The "PlotStyle" key is shared with RemovePlotStyleOverride and the name overload below.
      Module1.LayerSetIdOverride(GetImpObj(), "PlotStyle", viewportId.m_id, plotStyleNameId.m_id);
    }

    /// <summary>
    /// Overrides the plot style by name; a name the database does not hold gives its default plot style.
    /// </summary>
    public unsafe void SetPlotStyleNameOverride(string plotStyleName, ObjectId viewportId)
    {
      // The name is resolved to an id first, then goes through the id overload.
      SetPlotStyleNameIdOverride(new ObjectId(Module1.PlotStyleNameId(GetImpObj(), plotStyleName)), viewportId);
    }

    public unsafe void RemovePlotStyleOverride(ObjectId viewportId)
    {
      Module1.LayerRemoveOverride(GetImpObj(), "PlotStyle", viewportId.m_id);
    }

    public unsafe void RemoveViewportOverrides(ObjectId viewportId)
    {
      // Clears every override kind for the viewport at once.
      Module1.LayerRemoveViewportOverrides(GetImpObj(), viewportId.m_id);
    }
  }
}
