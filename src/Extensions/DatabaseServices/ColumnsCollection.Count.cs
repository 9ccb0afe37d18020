/*
 * The column count comes straight from the table's NumColumns.
 */
namespace Teigha.DatabaseServices
{
  public sealed partial class ColumnsCollection
  {
    public int Count
    {
      get { return m_table.NumColumns; }
    }
  }
}
