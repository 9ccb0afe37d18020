// Stand-in for the host application: the tables, data cells and other database objects it hands to TD_Mgd.
using System;

namespace StandIn
{
  public static unsafe partial class NativeHost
  {
    /// <summary>Appends a table of the given size to the database's model space; returns its object id.</summary>
    public static IntPtr AppendTable(IntPtr database, int rows, int columns)
    {
      var db = (OdDbDatabase*)database;
      IntPtr id = Module1.Db(db).Objects[Module1.AppendObject(db, "OdDbTable", Module1.ModelSpaceIndex(db))];
      Module1.Obj((void*)id).SetNumber("NumRows", rows);
      Module1.Obj((void*)id).SetNumber("NumColumns", columns);
      return id;
    }

    /// <summary>A new native array of data cells holding the given values.</summary>
    public static IntPtr NewDataCellCollection(params string[] values)
    {
      return (IntPtr)Module1.NewDataCellArray(values);
    }

    /// <summary>A new native collection of new object contexts, one of each given native class (OdDbAnnotationScale, ...).</summary>
    public static IntPtr NewObjectContextCollection(params string[] contextClassNames)
    {
      var collection = new NativeListState("OdDbObjectContextCollection");
      foreach (string className in contextClassNames)
        collection.Items.Add((IntPtr)Module1.NewNative(new NativeState(className)));
      return (IntPtr)Module1.NewNative(collection);
    }

    /// <summary>The value a native data cell holds.</summary>
    public static string DataCellValue(IntPtr cell)
    {
      return Module1.DataCellValue((OdDbDataCell*)cell);
    }
  }
}
