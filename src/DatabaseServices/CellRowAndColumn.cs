/*
 * Defines Row and Column as CellRange views of one line of a table, with a row spanning every
 * column at index i and a column spanning every row.
 */
#pragma warning disable 1591

using System.Reflection;
using Teigha.Runtime;
using Teigha.Colors;

namespace Teigha.DatabaseServices
{
  public sealed class Row : CellRange
  {
    internal Row(Table table, int i)
      : base(table, i, 0, i, table.Columns.Count - 1)
    {
    }
  }

  [DefaultMember("Item")]
  public sealed class Column : CellRange
  {
    internal Column(Table table, int i)
      : base(table, 0, i, table.Rows.Count - 1, i)
    {
    }
  }
}

#pragma warning restore 1591
