/*
 * Steps through an IntegerCollection by index starting at -1 and reads each element through the
 * collection's indexer. The typed Current returns an int, and the IEnumerator version boxes it.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Teigha.Geometry
{
	public sealed class IntegerCollectionEnumerator : IEnumerator
	{
		private IntegerCollection m_col;
		private int m_i;

		public IntegerCollectionEnumerator(IntegerCollection col)
		{
			this.m_col = col;
			this.m_i = -1;
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public bool MoveNext()
		{
			// Once m_i reaches Count this returns false, and later calls keep incrementing and
			// keep returning false.
			this.m_i++;
			return this.m_i < this.m_col.Count;
		}
		public void Reset() => this.m_i = -1;
		public int Current => this.m_col[this.m_i];
		object IEnumerator.Current => this.m_col[this.m_i];
	}
}
