using System;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents a layer table in a Teigha for .NET database
  /// Unmanaged type - OdDbLayerTable
  /// </summary>
  
  [Wrapper("AcDbLayerTable")]
  public sealed class LayerTable : SymbolTable
  {
    /// <summary>
    /// By default hidden layers are skipped and reconciled layers are kept, and only
    /// IncludingHidden and SkippingReconciled change these flags, each on a copy.
    /// </summary>
    private bool m_bSkipHidden;
    private bool m_bSkipReconciled;

    #region Constructor
    internal unsafe OdDbLayerTable *GetImpObj()
    {
      return (OdDbLayerTable *)UnmanagedObject.ToPointer();
    }

    internal LayerTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
      try
      {
        m_bSkipHidden      = true;
        m_bSkipReconciled = false;
      }
      catch
      {
        Dispose(true);
        throw;
      }
    }
    #endregion

    #region Other
    /// <summary>
    /// Copies the layer table's managed wrapper
    /// </summary>
    /// <returns>A managed wrapper for a copy of the layer table</returns>
    private protected override sealed SymbolTable Copy()
    {
      // After base.Copy builds the new wrapper, both flags are copied over so that chained calls
      // keep earlier choices. For example, IncludingHidden.SkippingReconciled gives a table with
      // hidden layers included and reconciled layers skipped.
      LayerTable dbCopy = (LayerTable)base.Copy();
      dbCopy.m_bSkipHidden       = this.m_bSkipHidden;
      dbCopy.m_bSkipReconciled = this.m_bSkipReconciled;
      return dbCopy;
    }

    /// <summary>
    /// Computes the usage data of the objects in the modelspace,
    /// which is subsequently used by purge and entmake/entget.
    /// </summary>
    /// <remarks>Need only be used when the database was created from the API
    /// instead of from a DWG/DXF file.  This method must be invoked before
    /// using any APIs that depend on these usage flags.</remarks>
    public unsafe void GenerateUsageData()
    {
      m_DbLayerTable.m_DbLayerTable_generateUsageData(GetImpObj());
    }

    /// <summary>
    /// Indicates whether the iterator included hidden layers
    /// </summary>
    /// <value>Returns a new OdDbLayerTable object whose 
    /// enumerator will include hidden layers.</value>
    public LayerTable IncludingHidden
    {
      get
      {
        // The getter returns a fresh wrapper and never changes this table's flags, so reading the
        // property twice gives two independent copies.
        LayerTable newLayerTable = (LayerTable)Copy();
        newLayerTable.m_bSkipHidden = false;
        return newLayerTable;
      }
    }

    /// <summary>
    /// Indicates whether the iterator should skip reconciled layers
    /// </summary>
    /// <value>Returns a new OdDbLayerTable object whose 
    /// enumerator will skip reconciled layers.</value>
    public LayerTable SkippingReconciled
    {
      get
      {
        // As with IncludingHidden, only the copy's flag changes and the hidden setting is
        // inherited unchanged.
        LayerTable newLayerTable = (LayerTable)Copy();
        newLayerTable.m_bSkipReconciled = true;
        return newLayerTable;
      }
    }
    #endregion
  }

  /// <summary>
  /// Provides easy viewport overriding access to the users of the layer properties
  /// </summary>
  public sealed class LayerViewportProperties
  {
    /// <summary>
    /// Nothing is cached here, and every setter forwards to this layer record together with the
    /// viewport id, so the record must remain usable for as long as this object is used.
    /// </summary>
    private LayerTableRecord m_ltr;
    private ObjectId         m_vpId;

    internal LayerViewportProperties(LayerTableRecord ltr, ObjectId vp)
    {
      m_ltr  = ltr;
      m_vpId = vp;
    }

    /// <summary>
    /// Remove all of the properties overrides for this viewport
    /// </summary>
    public void RemoveOverrides()
    {
      m_ltr.RemoveViewportOverrides(m_vpId);
    }

    /// <summary>
    /// Sets the Color of the layer for a specific ObjectId. 
    /// If auto-override is enabled, then changing the color will automatically
    /// switch the corresponding override on.
    /// </summary>
    public Colors.Color Color
    {
      // The properties are write-only, so overrides cannot be read back through this class.
      set
      {
        m_ltr.SetColorOverride(value, m_vpId);
      }
    }

    /// <summary>
    /// Whether the color is overridden for this viewport
    /// </summary>
    public bool IsColorOverridden
    {
      set
      {
        if (value)
        {
          // Turning the override on seeds it with the layer's own color, so the override starts
          // out equal to the layer's value.
          Colors.Color c = m_ltr.Color;
          m_ltr.SetColorOverride(c, m_vpId);
        }
        else
        {
          // Setting false removes the override instead of storing a value.
          m_ltr.RemoveColorOverride(m_vpId);
        }
      }
    }

    /// <summary>
    /// Whether the linetype is overridden for this viewport
    /// </summary>
    public bool IsLinetypeOverridden
    {
      set
      {
        if (value)
        {
          // This seeds the override from the layer's current linetype, in the same way as for
          // color.
          ObjectId objectId = m_ltr.LinetypeObjectId;
          m_ltr.SetLinetypeObjectIdOverride(objectId, m_vpId);
        }
        else
        {
          m_ltr.RemoveLinetypeOverride(m_vpId);
        }
      }
    }

    /// <summary>
    /// Whether the LineWeight of the layer for this viewport.
    /// </summary>
    public bool IsLineWeightOverridden
    {
      set
      {
        if (value)
        {
          // This seeds the override from the layer's own line weight, so turning it on changes
          // nothing until a new weight is set.
          LineWeight lw = m_ltr.LineWeight;
          m_ltr.SetLineWeightOverride(lw, m_vpId);
        }
        else
        {
          m_ltr.RemoveLineWeightOverride(m_vpId);
        }
      }
    }

    /// <summary>
    /// Whether the PlotStyle of the layer for this viewport.
    /// </summary>
    public bool IsPlotStyleOverridden
    {
      set
      {
        if (value)
        {
          // The override is seeded by plot style id and not by name.
          ObjectId id = m_ltr.PlotStyleNameId;
          m_ltr.SetPlotStyleNameIdOverride(id, m_vpId);
        }
        else
        {
          m_ltr.RemovePlotStyleOverride(m_vpId);
        }
      }
    }

    /// <summary>
    /// Sets the LinetypeObjectId of the layer for a specific ObjectId.
    /// Has no effect on the actual layer properties.
    /// If the name is invalid, the default linetype is assumed.
    /// Automatically switches on the Linetype override.
    /// </summary>
    public ObjectId LinetypeObjectId
    {
      set
      {
        m_ltr.SetLinetypeObjectIdOverride(value, m_vpId);
      }
    }

    /// <summary>
    /// Sets the LineWeight of the layer for a specific ObjectId.
    /// Has no effect on the actual layer properties.
    /// If the value is not a valid line weight, then it is set to Default/>.
    /// Automatically switches on the LineWeight override.
    /// </summary>
    public LineWeight LineWeight
    {
      set
      {
        m_ltr.SetLineWeightOverride(value, m_vpId);
      }
    }

    /// <summary>
    /// Sets the PlotStyleName of the layer for a specific ObjectId.
    /// Has no effect on the actual layer properties.
    /// If the value is not a valid PlotStyle name, then it is set to NormalName/>.
    /// Automatically switches on the PlotStyleName override.
    /// </summary>
    public string PlotStyleName
    {
      set
      {
        m_ltr.SetPlotStyleNameOverride(value, m_vpId);
      }
    }

    /// <summary>
    /// Sets the PlotStyleNameId of the layer for a specific ObjectId.
    /// Has no effect on the actual layer properties.
    /// If the value is not a valid PlotStyle id, then it is set to NormalId/>.
    /// Automatically switches on the PlotStyle override.
    /// </summary>
    public ObjectId PlotStyleNameId
    {
      set
      {
        m_ltr.SetPlotStyleNameIdOverride(value, m_vpId);
      }
    }
  }
}
