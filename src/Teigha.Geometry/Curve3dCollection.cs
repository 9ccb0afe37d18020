/*
 * Presents a native array of 3D curves as a non-generic IList of Curve3d wrappers. Each
 * object-typed IList member casts to Curve3d and hands off to its typed counterpart. A companion
 * enumerator walks the native array by index and checks its position against the live Count
 * whenever Current is read.
 */
using System;
using System.Collections;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	public sealed partial class Curve3dCollection : DisposableWrapper, IList
	{
		/// <summary>
		/// Casts the wrapped pointer to the native 3D curve array with no check; the enumerator
		/// relies on it for element access.
		/// </summary>
		internal unsafe OdGeCurve3dArray* GetImpObj() => (OdGeCurve3dArray*)UnmanagedObject.ToPointer();
		internal Curve3dCollection(IntPtr unamanagedPointer, bool autoDelete) : base(unamanagedPointer, autoDelete)
		{
		}
		public IEnumerator GetEnumerator() => new Curve3dCollectionEnumerator(this);
		/// <summary>
		/// A non-null value that is not a Curve3d fails the cast with InvalidCastException before
		/// anything is added.
		/// </summary>
		int IList.Add(object value) => Add((Curve3d)value);
		bool IList.Contains(object value) => Contains((Curve3d)value);
		int IList.IndexOf(object value) => IndexOf((Curve3d)value);
		void IList.Insert(int index, object value) => Insert(index, (Curve3d)value);
		void IList.Remove(object value) => Remove((Curve3d)value);
		public bool IsFixedSize => false;
		public bool IsReadOnly => false;
		bool ICollection.IsSynchronized => false;
		object IList.this[int index]
		{
			get => this[index];
			set => this[index] = (Curve3d)value;
		}
		object ICollection.SyncRoot => null;
	}
	class Curve3dCollectionEnumerator : IEnumerator
	{
		private Curve3dCollection m_col;
		private int m_i;

		protected internal Curve3dCollectionEnumerator(Curve3dCollection collection)
		{
			m_col = collection;
			m_i = -1;
		}
		/// <summary>
		/// Count is read on every call, so the walk follows the array's size at that moment; with
		/// Count 0 the first call already returns false.
		/// </summary>
		public virtual bool MoveNext() => ++m_i < m_col.Count;
		public virtual void Reset() => m_i = -1;
		public virtual unsafe object Current
		{
			get
			{
				if( m_i >= 0 && m_i < m_col.Count)
				{
					// The element's native pointer is wrapped with autoDelete false; reading
					// Current before MoveNext or past the end throws.
					return Curve3d.Create(new IntPtr(*m_col.GetImpObj()->CurvePtrArrayGetAt((uint)m_i)), false);
				}
				else
					throw new System.InvalidOperationException();
			}
		}
	}
}
