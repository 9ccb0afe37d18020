using System.Runtime.InteropServices;
using Teigha.Runtime;
using System;
using System.Collections;
using System.Collections.Generic;

#pragma warning disable 1591

namespace Teigha.DatabaseServices
{
  #region ColumnsCollectionEnumerator

  /// <summary>
  /// Count is re-read on every MoveNext, so the enumerator follows the live column count. Current
  /// builds a new Column on each read.
  /// </summary>
  internal class ColumnsEnumerator : IEnumerator<Column>
  {
    private ColumnsCollection m_col;
    private int m_i;

    public ColumnsEnumerator( ColumnsCollection col )
    {
      m_col = col;
      // Starting at -1 makes the first MoveNext land on index 0. Reading Current before that
      // reaches the indexer with -1 and throws ArgumentOutOfRangeException.
      m_i = -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool MoveNext()
    {
      // The index keeps advancing past the end, so Current after a false MoveNext also throws from
      // the indexer.
      m_i++;
      return m_i < m_col.Count;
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

    public virtual Column Current
    {
      get { return m_col[m_i]; }
    }

    #endregion

    #region IDisposable

    /// <summary>
    /// The enumerator holds no resources of its own, so there is nothing to release here.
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

  #region ColumnsCollection

  /// <summary>
  /// Collection of all Column objects contained in a specified database table.
  /// </summary>
  public sealed partial class ColumnsCollection : IEnumerable<Column>
  {
    private Table m_table;
    
    #region Constructor

    internal ColumnsCollection( Table table )
    {
      m_table = table;
    }

    #endregion

    #region Enumerable methods
    /// <summary>
    /// Returns a typed enumerator that iterates through a collection in DatabaseManagement.
    /// </summary>
    /// <returns>A System.Collections.Generic.IEnumerator(Column) that can be used to iterate through the collection.</returns>
    public IEnumerator<Column> GetEnumerator()
    {
        return new ColumnsEnumerator(this);
    }

    // in fact IEnumerable<Column> inherits IEnumerable, so we need to define th enon-generic GetEnumerator() too
    internal IEnumerator IEnumerableGetEnumerator()
    {
      return GetEnumerator();
    }
    
    #endregion

    #region IEnumerable Members
    // as said in previous comment, we need to define this in order to implement IEnumerable... it shares the same name as the Generic version...
    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.IEnumerableGetEnumerator();
    }

    #endregion

    /// <summary>
    /// Return the Column at specified Index.
    /// </summary>
    /// <param name="index">Index of the Column to return.</param>
    /// <returns>The Column being accessed.</returns>
    public Column this[ int index ]
    {
      get
      {
        // Each call wraps the table and index in a new Column, so two reads of the same index
        // return distinct objects.
        if(index >= 0 && index < Count)
          return new Column(m_table, index);
        throw new System.ArgumentOutOfRangeException();
      }
    }
  }
  #endregion // Collection class
}
