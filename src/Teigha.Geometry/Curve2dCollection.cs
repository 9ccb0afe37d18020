/*
 * Exposes a native array of 2D curves as a non-generic IList of Curve2d wrappers. The object-typed
 * IList members cast their argument to Curve2d and pass it to the typed members. Enumeration goes
 * through a separate enumerator that reads elements straight from the native array by index and
 * checks the position against Count on every read.
 */
using System;
using System.Collections;
using Teigha.Runtime;

namespace Teigha.Geometry
{
	public sealed partial class Curve2dCollection : DisposableWrapper, IList
	{
		/// <summary>
		/// Reinterprets the wrapped unmanaged pointer as the native curve array without any type
		/// check; the enumerator uses it to reach each element.
		/// </summary>
		internal unsafe OdGeCurve2dArray* GetImpObj() => (OdGeCurve2dArray*)UnmanagedObject.ToPointer();
		internal Curve2dCollection(IntPtr unamanagedPointer, bool autoDelete) : base(unamanagedPointer, autoDelete)
		{
		}
		public IEnumerator GetEnumerator() => new Curve2dCollectionEnumerator(this);
		/// <summary>
		/// A non-null argument that is not a Curve2d throws InvalidCastException from the cast
		/// before the typed overload runs.
		/// </summary>
		int IList.Add(object value) => Add((Curve2d)value);
		bool IList.Contains(object value) => Contains((Curve2d)value);
		int IList.IndexOf(object value) => IndexOf((Curve2d)value);
		void IList.Insert(int index, object value) => Insert(index, (Curve2d)value);
		void IList.Remove(object value) => Remove((Curve2d)value);
		public bool IsFixedSize => false;
		public bool IsReadOnly => false;
		bool ICollection.IsSynchronized => false;
		object IList.this[int index]
		{
			get => this[index];
			set => this[index] = (Curve2d)value;
		}
		object ICollection.SyncRoot => null;
	}
	/// <summary>
	/// Begins before the first element and pre-increments in MoveNext, so with Count 2 the calls
	/// return true, true, then false.
	/// </summary>
	class Curve2dCollectionEnumerator : IEnumerator
	{
		private Curve2dCollection m_col;
		private int m_i;

		protected internal Curve2dCollectionEnumerator(Curve2dCollection collection)
		{
			m_col = collection;
			m_i = -1;
		}
		public virtual bool MoveNext() => ++m_i < m_col.Count;
		public virtual void Reset() => m_i = -1;
		public virtual unsafe object Current
		{
			get
			{
				if (m_i >= 0 && m_i < m_col.Count)
				{
					// Wraps the native curve pointer stored at m_i with autoDelete false; a
					// position outside 0..Count-1 throws InvalidOperationException instead.
					return Curve2d.Create(new IntPtr(*m_col.GetImpObj()->CurvePtrArrayGetAt((uint)m_i)), false);
				}
				else
					throw new InvalidOperationException();
			}
		}
	}
}
