using System.Collections;
using System.Collections.Generic;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// A rectangular range of the cells of a table, from its top left to its bottom right cell.
  /// Enumerating it gives a reference to each of its cells.
  /// </summary>
  public partial class CellRange : IEnumerable<CellReference>
  {
    internal Table m_table;
    internal int mnTopRow;
    internal int mnLeftColumn;
    internal int mnBottomRow;
    internal int mnRightColumn;

    internal CellRange(Table table, int topRow, int leftColumn, int bottomRow, int rightColumn)
    {
      m_table = table;
      mnTopRow = topRow;
      mnLeftColumn = leftColumn;
      mnBottomRow = bottomRow;
      mnRightColumn = rightColumn;
    }

    public static CellRange Create(Table table, int topRow, int leftColumn, int bottomRow, int rightColumn)
    {
      return new CellRange(table, topRow, leftColumn, bottomRow, rightColumn);
    }

    public IEnumerator<CellReference> GetEnumerator()
    {
      return new CellIterator(this);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }
  }
}
