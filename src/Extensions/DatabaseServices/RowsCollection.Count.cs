/*
 * The row count comes straight from the table's NumRows.
 */
namespace Teigha.DatabaseServices
{
  public sealed partial class RowsCollection
  {
    public int Count
    {
      get { return m_table.NumRows; }
    }
  }
}
