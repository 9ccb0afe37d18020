/*
 * Stores a table hit's column and row. Type reports Cell only when both indices are zero or more,
 * and None otherwise.
 */
using System;

namespace Teigha.DatabaseServices
{
  public struct TableHitTestInfo
  {
    internal int m_col;
    internal int m_row;

    internal void init()
    {
    }

    public string ToString( IFormatProvider provider )
    {
      // For example, column 2 and row 5 format as "(2,5)". A null provider falls back to the
      // current culture.
      return String.Format( provider, "({0},{1})", m_col, m_row );
    }

    public override string ToString()
    {
      return ToString( null );
    }

    public int Column
    {
      get { return m_col; }
    }

    public int Row
    {
      get { return m_row; }
    }

    public TableHitTestType Type
    {
      // For column 0 and row -1 this gives None. A default value has both indices at 0 and so
      // reports Cell.
      get { return ( m_col > -1 && m_row > -1 ) ? TableHitTestType.Cell : TableHitTestType.None; }
    }
  }
}
