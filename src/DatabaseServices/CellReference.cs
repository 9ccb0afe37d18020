namespace Teigha.DatabaseServices
{
  /// <summary>
  /// The position of a cell in a table: its row and its column.
  /// </summary>
  public partial struct CellReference
  {
    private int m_row;
    private int m_column;

    public CellReference(int row, int column)
    {
      m_row = row;
      m_column = column;
    }
  }
}
