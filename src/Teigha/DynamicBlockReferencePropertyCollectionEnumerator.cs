/*
 * Enumerates a dynamic block property collection by index, starting before the first item. Each
 * read of Current creates a new DynamicBlockReferenceProperty for the current position rather than
 * returning a stored item.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Collections;

namespace Teigha.DatabaseServices
{
  #region DynamicBlockReferencePropertyCollectionEnumerator
  public sealed partial class DynamicBlockReferencePropertyCollectionEnumerator : IEnumerator
  {
    int m_i;

    internal DynamicBlockReferencePropertyCollectionEnumerator(DynamicBlockReferencePropertyCollection collection)
    {
      m_col = collection;
      m_i = -1;
    }

    [return: MarshalAsAttribute(UnmanagedType.U1)]
    public bool MoveNext()
    {
      ++m_i;
      return m_i < m_col.Count;
    }

    public void Reset()
    {
      m_i = -1;
    }

    public Object Current
    {
      get
      {
        // Reading Current twice at the same position returns two distinct objects that view the
        // same native property.
        if (m_i >= 0 && m_i < m_col.Count)
          return new DynamicBlockReferenceProperty(m_col, m_i);
        throw new InvalidOperationException();
      }
    }
  }
  #endregion
}
