/*
 * Walks the cell references of a CellRange column by column: the row index runs down the current
 * column, then the column advances and the row returns to the top. The constructor and Reset place
 * the row one above the top so the first MoveNext lands on the top-left cell.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  internal class CellIterator : IEnumerator<CellReference>
  {
    private bool m_atFirstPosition;
    private int i_row;
    private int i_col;
    private CellRange m_cellRange;
   
    internal CellIterator(CellRange cellRange)
    {
      m_cellRange = cellRange;
      i_row = cellRange.mnTopRow - 1;
      i_col = cellRange.mnLeftColumn;
    }

    internal CellReference InternalGet()
    {
      return new CellReference(i_row, i_col);
    }

    internal void InternalReset()
    {
      // Sets both indices to zero, not to the position before the range that Reset uses.
      i_row = 0;
      i_col = 0;
    }

    internal bool TheRangeIsCell()
    {
      return m_cellRange as Cell != null;
    }

    private void InvalidateCachedValue()
    {
    }

    public virtual bool MoveNext()
    {
      int numRows = m_cellRange.mnBottomRow + 1;
      int numColumns = m_cellRange.mnRightColumn + 1;
      int maxRowIndex = numRows-1;

      if ((i_row == maxRowIndex)&&(i_col == numColumns-1))
      {
        return false;
      }
      else
      {
        // For rows 1 to 2 and columns 3 to 4 the order is (1,3), (2,3), (1,4), (2,4); after that
        // the check above returns false.
        if (i_row < maxRowIndex)
          i_row++;
        else if (i_col < numColumns-1)
        {
          i_col++;
          i_row = m_cellRange.mnTopRow;
        }
      }
      return true;
    }

    public virtual void Reset()
    {
      i_row = m_cellRange.mnTopRow - 1;
      i_col = m_cellRange.mnLeftColumn;
    }

    public virtual CellReference Current
    {
      // Each read builds a new CellReference from the current indices.
      get { return new CellReference(i_row, i_col); }
    }

    object IEnumerator.Current
    {
      get { return new CellReference(i_row, i_col); }
    }

    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}

#pragma warning restore 1591
