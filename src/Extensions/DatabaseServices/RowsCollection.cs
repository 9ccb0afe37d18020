using System.Runtime.InteropServices;
using Teigha.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Teigha.DatabaseServices
{
  #region RowsCollectionEnumerator

  /// <summary>
  /// Index-based enumerator; each step asks the collection for a new Row at the current index.
  /// </summary>
  internal class RowsEnumerator : IEnumerator<Row>
  {
    private RowsCollection m_rows;
    private int m_i;

    public RowsEnumerator( RowsCollection col )
    {
      m_rows = col;
      // Starts before the first row, so the first MoveNext lands on index 0.
      m_i = -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool MoveNext()
    {
      m_i++;
      // Count is re-read on every step, so rows added or removed mid-loop move the end.
      return m_i < m_rows.Count;
    }

    public virtual void Reset() { m_i = -1; }

    #region IEnumerator implementation

    object IEnumerator.Current
    {
      get
      {
        return Current;
      }
    }

    public virtual Row Current
    {
      // Before the first MoveNext or after the end, the indexer throws
      // ArgumentOutOfRangeException.
      get { return m_rows[m_i]; }
    }

    #endregion

    #region IDisposable

    /// <summary>
    /// Holds no unmanaged resource, so there is nothing to release.
    /// </summary>
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
    }

    public void Dispose()
    {
      Dispose(true);
      // This object will be cleaned up by the Dispose method.
      // Therefore, you should call GC.SupressFinalize to
      // take this object off the finalization queue
      // and prevent finalization code for this object
      // from executing a second time.
      GC.SuppressFinalize(this);
    }

    #endregion IDisposable
  }

  #endregion

  #region RowsCollection

  /// <summary>
  /// Collection of all Row objects contained in a specified database table.
  /// </summary>
  public sealed partial class RowsCollection : IEnumerable<Row>
  {
    private Table m_table;

    #region Constructor

    internal RowsCollection( Table table )
    {
      m_table = table;
    }

    #endregion

    #region Enumerable methods

    /// <summary>
    /// Returns a typed enumerator that iterates through a collection in DatabaseManagement.
    /// </summary>
    /// <returns>A System.Collections.Generic.IEnumerator(Row) that can be used to iterate through the collection.</returns>
    public IEnumerator<Row> GetEnumerator()
    {
      return new RowsEnumerator(this);
    }

    internal IEnumerator IEnumerableGetEnumerator()
    {
      return GetEnumerator();
    }

    #endregion

    #region IEnumerable Members

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.IEnumerableGetEnumerator();
    }

    #endregion

    /// <summary>
    /// Return the Row at specified index.
    /// </summary>
    /// <param name="index">Index of the Row to return.</param>
    /// <returns>A pointer to the Row being accessed.</returns>
    public Row this[ int index ]
    {
      get
      {
        // Each access builds a fresh Row over the table and index, so two reads give distinct
        // objects.
        if(index >= 0 && index < Count)
          return new Row(m_table, index);
        throw new System.ArgumentOutOfRangeException();
      }
    }
  }
  #endregion // Collection class
}
