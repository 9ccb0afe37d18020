/*
 * Enumerates a KnotCollection by index, reading each value from the native array the collection
 * wraps rather than through an indexer, and boxing it as object.
 */
using System;
using System.Collections;

namespace Teigha.Geometry
{
	class KnotCollectionEnumerator : IEnumerator
	{
		private KnotCollection m_col;
		private int m_i;

		public KnotCollectionEnumerator(KnotCollection collection)
		{
			this.m_col = collection;
			this.m_i = -1;
		}
		public virtual bool MoveNext() => ++this.m_i < this.m_col.Count;
		public virtual void Reset() => this.m_i = -1;
		public virtual unsafe object Current
		{
			get
			{
				// Before the first MoveNext, when m_i is -1, or once the end is passed, Current
				// throws InvalidOperationException.
				if (this.m_i >= 0) {
					int i = this.m_i;
					if (i < this.m_col.Count)
						return *this.m_col.GetImpObj()->GetAt(i);
				}
				throw new System.InvalidOperationException();
			}
		}
	}
}
