/*
 * Walks an EntityColorCollection by index for non-generic enumeration. A counter starts before the
 * first element, MoveNext advances it, and Current reads the collection at that counter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Teigha.Colors
{
    public class EntityColorCollectionEnumerator :  System.Collections.IEnumerator
    {
        ///<summary>Internal reference to the collection</summary>
        private Teigha.Colors.EntityColorCollection m_col;
        ///<summary>Counter to the index's</summary>
        private int m_i;

        protected internal EntityColorCollectionEnumerator(Teigha.Colors.EntityColorCollection collection)
        {
            m_col = collection;
            m_i=-1;
        }

        [return:MarshalAs(UnmanagedType.U1)]
        public virtual bool MoveNext()
        {
            // The counter is incremented before the comparison, so the first call lands on index
            // 0. With Count 2, successive calls return true, true, false.
            ++m_i;
            return m_i < m_col.Count;
        }

        public virtual void Reset()
        {
            m_i=-1;
        }

        public virtual object Current
        {
            get 
            {
                // Once MoveNext has run past the last element, reading Current throws instead of
                // indexing out of range.
                if(m_i>=m_col.Count)
                    throw new System.InvalidOperationException();
                return m_col[m_i];
            }
        }
    }
}
