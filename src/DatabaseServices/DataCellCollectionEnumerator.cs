/*
 * Walks a DataCellCollection by position, and each read of Current builds a new DataCell from the
 * native cell at the current index.
 */
using System.Runtime.InteropServices;
using Teigha.Runtime;
using System;
using System.Collections;

namespace Teigha.DatabaseServices
{
  #region DataCellCollectionEnumerator

  internal sealed class DataCellCollectionEnumerator : IEnumerator
  {
    private DataCellCollection m_col;
    private int m_i;

    protected internal DataCellCollectionEnumerator(DataCellCollection collection)
    {
      m_col = collection;
      // Starting at -1 puts the first MoveNext on index 0: with Count 3, MoveNext returns true
      // three times, then false.
      m_i = -1;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool MoveNext()
    {
      m_i++;
      return m_i < m_col.Count;
    }

    public void Reset() { m_i = -1; }

    unsafe public object Current
    {
      get
      {
        // Reading Current before MoveNext or past the end throws.
        if (m_i != -1 && m_i < m_col.Count)
        {
          IntPtr native = new IntPtr(
            *m_col.GetImpObj()->ths((uint) m_i)
          );
          return DataCell.CopyFromUnmanagedObject(native);
        }
        throw new InvalidOperationException();
      }
    }
  }

  #endregion
}
