using System;
using System.Collections;
using Teigha.Runtime;
using Teigha.Geometry;
#pragma warning disable 1591

namespace Teigha.DatabaseServices
{
	/// <summary>
	/// Defines a DBObject ObjectId and Kind reference, used my LeaderLine to maintain a collection
    /// of references.
	/// </summary>
    public struct DBObjectReference
    {
        /// <summary>
        /// A default instance holds the default ObjectId and a Kind of 0.
        /// </summary>
        internal ObjectId m_id;
        internal int m_kind;

        public DBObjectReference(ObjectId id, int kind)
        {
            m_id = id;
            m_kind = kind;
        }

        public Int32 Kind { get { return m_kind; } }
        public ObjectId ObjectId { get { return m_id; } }
    }

	/// <summary>
	/// Collection of DBObjectReferences.
	/// </summary>
	public sealed class DBObjectReferenceCollection: System.Collections.CollectionBase
	{
		/// <summary>
		/// Add a DBObjectReference to the collection.
		/// </summary>
		/// <param name="value">DBObjectReference</param>
		/// <returns>int index in the collection.</returns>
		public int Add(DBObjectReference value)
		{
			// InnerList bypasses the CollectionBase hooks, so OnValidate does not run for calls
			// made through these typed methods.
			return InnerList.Add(value);
		}

		/// <summary>
		/// Returns true if the collection contains the specified DBObjectReference.
		/// </summary>
		/// <param name="value">DBObjectReference to look for.</param>
		/// <returns>bool</returns>
		public bool Contains(DBObjectReference value)
		{
			// Contains, IndexOf and Remove match boxed structs by field-by-field value equality,
			// so both ObjectId and Kind must match.
			return InnerList.Contains(value);
		}

		/// <summary>
		/// Copy the collection to an array at the specified index.
		/// </summary>
		/// <param name="array">Destination array.</param>
		/// <param name="index">Location to copy the collection of DBObjectReferences to.</param>
		public void CopyTo(DBObjectReference[] array, int index)
		{
			// ArrayList.CopyTo throws if the array has too few slots from index onward.
			InnerList.CopyTo(array, index);
		}

		/// <summary>
		/// Returns index of DBObjectReference.
		/// </summary>
		/// <param name="value">DBObjectReference to look for.</param>
		/// <returns>int index.</returns>
		public int IndexOf(DBObjectReference value)
		{
			return InnerList.IndexOf(value);
		}

		/// <summary>
		/// Insert a DBObjectReference at the specified index.
		/// </summary>
		/// <param name="index">Index to insert the DBObjectReference.</param>
		/// <param name="value">DBObjectReference to insert.</param>
		public void Insert(int index, DBObjectReference value)
		{
			InnerList.Insert(index, value);
		}

		/// <summary>
		/// DBObjectReference collection indexer.
		/// </summary>
		public DBObjectReference this[int iIndex]
		{
			// Unboxing here expects a DBObjectReference. Writes through IList are type-checked by
			// OnValidate.
			get { return (DBObjectReference)InnerList[iIndex];}
			set { InnerList[iIndex] = value; }
		}

		/// <summary>
		/// Removes a DBObjectReference from the collection.
		/// </summary>
		/// <param name="value">DBObjectReference to remove.</param>
		public void Remove(DBObjectReference value)
		{
			InnerList.Remove(value);
		}

		/// <summary>
		/// Checks that DBObjectReference added to the collection are of the correct type.
		/// </summary>
		/// <param name="value">DBObjectReference to check.</param>
		protected override sealed void OnValidate(Object value)
		{
			// Runs only for changes made through the IList view of CollectionBase. A null value
			// fails on GetType with NullReferenceException rather than InvalidCastException.
			if (value.GetType() != typeof(DBObjectReference))
				throw new InvalidCastException();
		}
	}
}
#pragma warning restore 1591
