namespace Teigha.DatabaseServices
{
  /// <summary>
  /// One cell of a table: a range of one row and one column.
  /// </summary>
  public sealed partial class Cell : CellRange
  {
    internal Cell(Table table, int row, int column)
      : base(table, row, column, row, column)
    {
    }
  }
}
