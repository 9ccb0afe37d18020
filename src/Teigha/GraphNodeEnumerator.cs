/*
 * Index-based enumerator over a GraphNodeCollection. MoveNext advances and compares against the
 * collection's current Count. Reset returns to before the first node. Current throws outside the
 * valid range.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  internal partial class GraphNodeEnumerator : IEnumerator
  {
    int m_i;

    public GraphNodeEnumerator(GraphNodeCollection col)
    {
      m_col = col;
      m_i = -1;
    }

    [return: MarshalAsAttribute(UnmanagedType.U1)]
    public virtual bool MoveNext()
    {
      ++m_i;
      return m_i < m_col.Count;
    }

    public virtual void Reset()
    {
      m_i = -1;
    }

    public virtual Object Current
    {
      get
      {
        if (m_i >= 0 && m_i < m_col.Count)
          return m_col[m_i];
        throw new InvalidOperationException();
      }
    }
  }
}
