/*
 * Checks how table cells, cell ranges, data cell collections and object context collections
 * enumerate. Each test runs inside a Services scope, so the native runtime is up while wrappers
 * are created. Tables come from NativeHost as a fresh database with an appended table and are
 * wrapped through RXObject.Create. The tests sit in the runtime collection, so they never run
 * alongside other tests that start or stop the runtime.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using StandIn;
using Teigha.DatabaseServices;
using Teigha.Runtime;
using Xunit;

namespace TD_Mgd.Tests
{
  [Collection("runtime")]
  public class DatabaseObjectsTests
  {
    static CellReference At(int row, int column) => new CellReference(row, column);

    static Table NewTable(int rows, int columns) => (Table)RXObject.Create(NativeHost.AppendTable(NativeHost.NewDatabase(), rows, columns), false);

    [Fact]
    public void TableGivesItsCellsRowsAndColumns()
    {
      using (new Services())
      {
        Table table = NewTable(3, 2);
        Assert.Equal(3, table.Rows.Count);
        Assert.Equal(2, table.Columns.Count);
        // Cells runs column by column with the row changing fastest: for 3 rows and 2 columns that
        // is rows 0, 1, 2 of column 0, then rows 0, 1, 2 of column 1.
        Assert.Equal(new[] { At(0, 0), At(1, 0), At(2, 0), At(0, 1), At(1, 1), At(2, 1) }, table.Cells);
        Assert.Equal(new[] { At(1, 0), At(1, 1) }, table.Rows[1]);
        Assert.Equal(new[] { At(0, 1), At(1, 1), At(2, 1) }, table.Columns[1]);
        Assert.Equal(3, table.Rows.Count());
        // With 2 columns the valid indexes are 0 and 1, so index 2 must throw.
        Assert.Throws<ArgumentOutOfRangeException>(() => table.Columns[2]);
      }
    }

    [Fact]
    public void TableEnumsGiveEachMemberAValueOfItsOwn()
    {
      Assert.Equal("TitleVerticalInsideLineWeight", ((TableStyleOverride)74).ToString());
      Assert.NotEqual(FlowDirection.kUnknownFlow, FlowDirection.kLeftToRight);
    }

    [Fact]
    public void CellIterationCoversASubRangeColumnByColumnAndStartsAgainAfterReset()
    {
      using (new Services())
      {
        Table table = NewTable(3, 3);
        // The arguments are the first cell's row and column, then the last cell's row and column,
        // as the single-cell range (2,0,2,0) below confirms; rows 1 to 2 by columns 1 to 2 give
        // four cells in column order.
        CellRange range = CellRange.Create(table, 1, 1, 2, 2);
        Assert.Equal(new[] { At(1, 1), At(2, 1), At(1, 2), At(2, 2) }, range);
        Assert.Equal(new[] { At(2, 0) }, CellRange.Create(table, 2, 0, 2, 0));
        IEnumerator<CellReference> cells = range.GetEnumerator();
        // Running the enumerator to its end first makes Reset act on an exhausted enumerator.
        while (cells.MoveNext())
        {
        }
        cells.Reset();
        Assert.True(cells.MoveNext());
        Assert.Equal(At(1, 1), cells.Current);
      }
    }

    [Fact]
    public void DataCellCollectionEnumeratesOwnCopiesOfItsCells()
    {
      using (new Services())
      {
        DataCellCollection cells = DataCellCollection.Create(NativeHost.NewDataCellCollection("a", "b", "c"), false);
        Assert.Equal(3, cells.Count);
        IEnumerator cellEnumerator = cells.GetEnumerator();
        Assert.Throws<InvalidOperationException>(() => cellEnumerator.Current);
        // Disposing these copies must leave the collection's own cells readable, as the second
        // enumeration checks.
        List<DataCell> copies = cells.Cast<DataCell>().ToList();
        Assert.Equal(new[] { "a", "b", "c" }, copies.Select(c => NativeHost.DataCellValue(c.UnmanagedObject)));
        copies.ForEach(c => c.Dispose());
        Assert.Equal(new[] { "a", "b", "c" }, cells.Cast<DataCell>().Select(c => NativeHost.DataCellValue(c.UnmanagedObject)));
      }
    }

    [Fact]
    public void ObjectContextCollectionEnumeratesItsContextsFromTheFirst()
    {
      using (new Services())
      {
        var contexts = (ObjectContextCollection)RXObject.Create(NativeHost.NewObjectContextCollection("OdDbAnnotationScale", "OdDbObjectContext"), false);
        Assert.Equal(new[] { "AnnotationScale", "ImpObjectContext" }, contexts.Cast<ObjectContext>().Select(c => c.GetType().Name));
        ObjectContextCollectionEnumerator enumerator = contexts.GetEnumerator();
        while (enumerator.MoveNext())
        {
        }
        enumerator.Reset();
        Assert.True(enumerator.MoveNext());
        Assert.IsType<AnnotationScale>(enumerator.Current);
      }
    }
  }
}
