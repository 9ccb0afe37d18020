/*
 * Wraps a native table object as a block reference. It exposes the table's cells, columns and rows
 * through helper objects that are each created on first access and then cached in a field.
 */
using System;
using System.Runtime.InteropServices;

using Teigha.Runtime;
using Teigha.Colors;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  [Wrapper("OdDbTable")]
  public partial class Table : BlockReference
  {
    private CellRange m_cells = null;
    private ColumnsCollection m_columns = null;
    private RowsCollection m_rows = null;

    protected internal Table( IntPtr unmanagedPointer, [MarshalAs( UnmanagedType.U1 )]bool autoDelete )
      : base( unmanagedPointer, autoDelete )
    {
    }

    internal unsafe OdDbTable* GetImpObj()
    {
      return (OdDbTable*)UnmanagedObject.ToPointer();
    }

    public CellRange Cells
    {
      get
      {
        // The range is fixed when first built and spans row 0, column 0 through the last row and
        // column; for example, 3 rows and 4 columns give 0,0 to 2,3. Because it is cached, the
        // range is not rebuilt if the counts change later.
        if ( null == m_cells )
          m_cells = CellRange.Create( this, 0, 0, Rows.Count - 1, Columns.Count - 1 );
        return m_cells;
      }
    }

    public ColumnsCollection Columns
    {
      get
      {
        if ( null == m_columns )
          m_columns = new ColumnsCollection( this );
        return m_columns;
      }
    }

    public RowsCollection Rows
    {
      get
      {
        if ( null == m_rows )
          m_rows = new RowsCollection( this );
        return m_rows;
      }
    }
  }
}
