/*
 * Reports a table's row and column counts by asking the native table.
 */
namespace Teigha.DatabaseServices
{
  public partial class Table
  {
    public unsafe int NumRows
    {
      get { return Module1.TableNumRows(GetImpObj()); }
    }

    public unsafe int NumColumns
    {
      get { return Module1.TableNumColumns(GetImpObj()); }
    }
  }
}
