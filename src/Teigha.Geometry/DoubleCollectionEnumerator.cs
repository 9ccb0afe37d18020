/*
 * Walks a DoubleCollection by index from -1 upward and reads each value through the collection's
 * indexer. The typed Current returns a double, while the IEnumerator version boxes it.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Teigha.Geometry
{
	public class DoubleCollectionEnumerator : IEnumerator
	{
		private DoubleCollection m_col;
		private int m_i;

		internal DoubleCollectionEnumerator(DoubleCollection col)
		{
			this.m_col = col;
			this.m_i = -1;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool MoveNext()
		{
			// Count is read on each call, so the walk follows the collection's current size.
			this.m_i++;
			return this.m_i < this.m_col.Count;
		}
		public void Reset() => this.m_i = -1;
		public double Current => this.m_col[this.m_i];
		object IEnumerator.Current => this.m_col[this.m_i];
	}
}
