// Stand-in for the host application: the tables, data cells and other database objects it hands to TD_Mgd.
using System;

namespace StandIn
{
  public static unsafe partial class NativeHost
  {
    /// <summary>Appends a table of the given size to the database's model space; returns its object id.</summary>
    public static IntPtr AppendTable(IntPtr database, int rows, int columns)
    {
      IntPtr id = AppendObject(database, "OdDbTable");
      Module1.Obj((void*)id).SetNumber("NumRows", rows);
      Module1.Obj((void*)id).SetNumber("NumColumns", columns);
      return id;
    }

    /// <summary>Appends an object of the given native class (an entity, a background, a layout ...) to model space.</summary>
    public static IntPtr AppendObject(IntPtr database, string className)
    {
      var db = (OdDbDatabase*)database;
      return Module1.Db(db).Objects[Module1.AppendObject(db, className, Module1.ModelSpaceIndex(db))];
    }

    /// <summary>A new native array of data cells holding the given values.</summary>
    public static IntPtr NewDataCellCollection(params string[] values)
    {
      return (IntPtr)Module1.NewDataCellArray(values);
    }

    /// <summary>The value a native data cell holds.</summary>
    public static string DataCellValue(IntPtr cell)
    {
      return Module1.DataCellValue((OdDbDataCell*)cell);
    }
  }
}
