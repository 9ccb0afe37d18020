using System.Runtime.InteropServices;
using Teigha.Runtime;
using System;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// External data is handled by data links.
  /// Each data link contains one external data reference
  /// that is synchronized to a table on demand.
  /// 
  /// Data links do not support subentities.
  /// 
  /// Data links are a bridge between AutoCAD entities and
  /// external data referenced in a database table or spreadsheet.
  /// Data links allow for the exchange of data between a specified
  /// AutoCAD table entity and an external data source
  /// such as a Microsoft Excel worksheet or SQL/Access database.
  /// The data link object provides the cell format information
  /// for the location of the external data;
  /// however, the actual data values are stored in a SmartTableData object within the AutoCAD drawing.
  /// Before importing a worksheet into AutoCAD, the worksheet must be registered with the DatabaseSummaryInfo.
  /// Once a worksheet has been registered, a data link can be created
  /// and a dependent graphics block attribute then created.
  /// Before an attribute can be changed, the worksheet must be registered
  /// as a writable data source with the DatabaseSummaryInfo object.
  /// Once the data is imported into AutoCAD, the tables
  /// can be linked and edited using the Data Link Manager.
  /// </summary>
  [Wrapper("AcDbDataLink")]
  public sealed class DataLink
  : DBObject
  {
    internal unsafe OdDbDataLink * GetImpObj()
    {
      return (OdDbDataLink*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    protected internal DataLink( IntPtr unmanagedObjPtr, [MarshalAs(UnmanagedType.U1)] bool autoDelete )
      : base( unmanagedObjPtr, autoDelete ) 
    { 
    }
  }
  
}
