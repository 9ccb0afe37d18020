/*
 * Walks an UnderlayItemCollection by index: the position starts at -1, and Current returns an item
 * only while the position is inside the range.
 */
namespace Teigha.DatabaseServices
{
  internal class UnderlayItemEnumerator :
    System.Collections.IEnumerator
  {
    private Teigha.DatabaseServices.UnderlayItemCollection m_col;

    private int m_i;

    public UnderlayItemEnumerator(Teigha.DatabaseServices.UnderlayItemCollection col)
    {
      m_col = col;
      m_i = -1;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public virtual bool MoveNext()
    {
      // Advancing before comparing means, with Count 2, calls return true at 0 and 1, then false
      // at 2; Count is read on each call.
      m_i = m_i + 1;
      return m_i < m_col.Count;
    }

    public virtual void Reset() { m_i = -1; }

    public virtual object Current
    {
      get
      {
        if (m_i >= 0 && m_i < m_col.Count)
        {
          return m_col[m_i];
        }
        throw new System.InvalidOperationException();
      }
    }
  }
}
