// Stand-in for the host application: the entities and other objects a host program hands to TD_Mgd.
using System;

namespace StandIn
{
  public static unsafe partial class NativeHost
  {
    /// <summary>Appends a new entity of the native class (AcDbArc, AcDbEllipse, AcDbText, ...) to model space; returns its object id.</summary>
    public static IntPtr AppendEntity(IntPtr database, string className)
    {
      var db = (OdDbDatabase*)database;
      int index = Module1.AppendObject(db, className, Module1.ModelSpaceIndex(db));
      return Module1.Db(db).Objects[index];
    }

    /// <summary>Appends a new object of the native class (OdDbVisualStyle, ...) that no other object owns; returns its object id.</summary>
    public static IntPtr AppendObject(IntPtr database, string className)
    {
      var db = (OdDbDatabase*)database;
      return Module1.Db(db).Objects[Module1.AppendObject(db, className, -1)];
    }

    /// <summary>A new native object of the class (OdPsPlotStyle, OdPsPlotStyleTable, ...) that lives outside any database.</summary>
    public static IntPtr NewObject(string className)
    {
      return (IntPtr)Module1.NewNative(new NativeState(className));
    }

    /// <summary>Gives the block reference a dynamic block property holding the value.</summary>
    public static void AddDynamicProperty(IntPtr blockReference, object value, bool readOnly, bool show, int unitsType)
    {
      Module1.AddDynamicProperty((OdDbBlockReference*)blockReference, new DynPropertyState { Value = value, ReadOnly = readOnly, Show = show, UnitsType = unitsType });
    }

    /// <summary>The value the block reference's dynamic block property at the index holds.</summary>
    public static object DynamicPropertyValue(IntPtr blockReference, int index)
    {
      return Module1.DynamicProperty((OdDbBlockReference*)blockReference, index).Value;
    }

    /// <summary>Appends count new native dynamic dimension data objects to the native array a
    /// DynamicDimensionDataCollection holds (its UnmanagedObject); returns their addresses.</summary>
    public static IntPtr[] AddDimensionData(IntPtr dimDataArray, int count)
    {
      var items = new IntPtr[count];
      for (int i = 0; i < count; i++)
        items[i] = (IntPtr)Module1.DimDataArrayAppendNew((OdDbDimDataPtrArray*)dimDataArray);
      return items;
    }

    /// <summary>A native plot style data block holding the given values.</summary>
    public static IntPtr NewPlotStyleData(uint rgbm, short flags, bool adaptiveLinetype, short screening, short physicalPenNumber,
      short virtualPenNumber, short lineType, short fillStyle, short lineEndStyle, short lineJoinStyle, double linePatternSize, double lineweight)
    {
      var data = (OdPsPlotStyleData*)Module1.@new((ulong)sizeof(OdPsPlotStyleData));
      data->color.m_RGBM = rgbm;
      data->flags = flags;
      data->adaptiveLinetype = (byte)(adaptiveLinetype ? 1 : 0);
      data->screening = screening;
      data->physicalPenNumber = physicalPenNumber;
      data->virtualPenNumber = virtualPenNumber;
      data->lineType = lineType;
      data->fillStyle = fillStyle;
      data->lineEndStyle = lineEndStyle;
      data->lineJoinStyle = lineJoinStyle;
      data->linePatternSize = linePatternSize;
      data->lineweight = lineweight;
      return (IntPtr)data;
    }
  }
}
