/*
 * Keeps a growable list of EntityColor values in a backing array whose first m_count slots are
 * live and whose remaining slots are spare capacity. Add and Insert double the array when it is
 * full, AddRange grows it to at least the combined size, and removals shift the tail down without
 * shrinking. IndexOf, Contains, Remove and IsEqualTo compare colors by their m_RGBM field alone.
 * The untyped IList members cast their object argument to EntityColor and forward to the typed
 * methods.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Teigha.Colors
{
    [Wrapper("OdCmEntityColorArray")]
    public sealed partial class EntityColorCollection : System.Collections.IList
    {
        /// <summary>
        /// Initial capacity used by the parameterless constructor; a full collection of this size
        /// grows to 20 on the next Add.
        /// </summary>
        public const Int32 DefaultSize = 10;
        /// <summary>
        /// Number of live elements; slots of m_imp at or past this index are spare capacity and may
        /// still hold old values.
        /// </summary>
        private Int32 m_count;
        /// <summary>
        /// Backing array; its length is what Capacity reports.
        /// </summary>
        private Teigha.Colors.EntityColor[] m_imp;
        /// <summary>
        /// Starts empty with exactly capacity slots; with 0, the first Add grows to 1 because
        /// doubling 0 still gives 0.
        /// </summary>
        public EntityColorCollection(System.Int32 capacity)
        {
            m_imp = (new EntityColor[capacity]);
        }
        /// <summary>
        /// Copies values into a new array of the same length, so the collection starts full and the
        /// next Add doubles it.
        /// </summary>
        public EntityColorCollection(Teigha.Colors.EntityColor[] values)
        {
            Int32 len = values.Length;
            Teigha.Colors.EntityColor[] ary;			
            m_imp = ary = new Teigha.Colors.EntityColor[len];
            m_count = len;
            values.CopyTo(ary, 0);
        }
        public EntityColorCollection()
        {
            m_imp = new Teigha.Colors.EntityColor[DefaultSize];
        }
        /// <summary>
        /// Adopts the given array itself and treats its first count slots as live, so count must
        /// not exceed values.Length and later writes to that array show through.
        /// </summary>
        internal EntityColorCollection(EntityColor[] values, Int32 count)
        {
            m_imp = values;
            m_count = count;
        }
        /// <summary>
        /// Appends after the last live element, growing first when every slot is used, and returns
        /// the new element's index, which equals the count before the add.
        /// </summary>
        public System.Int32 Add(Teigha.Colors.EntityColor value)
        {
            if (m_count == Capacity)
            {
                Grow(1);
            }
            unchecked
            {
                m_imp[m_count] = value;
            }
            Int32 ret = m_count++;
            return ret;
        }

        /// <summary>
        /// Grows to the larger of double the capacity and the combined count: with capacity 10 and
        /// 8 items, adding 5 needs 13 and grows to 20, while adding 30 needs 38 and grows to
        /// exactly 38.
        /// </summary>
        public void AddRange(Teigha.Colors.EntityColor[] range)
        {
            if (range == null)
            {
                throw new System.ArgumentNullException("range");
            }
            Int32 newCnt = range.Length + m_count;
            if (Capacity < newCnt)
            {
                Grow(newCnt);
            }
            range.CopyTo(m_imp, m_count);
            m_count = newCnt;
        }
        /// <summary>
        /// Only resets the count; the array keeps its capacity and old values, which later Add and
        /// Insert calls overwrite.
        /// </summary>
        public void Clear()
        {
            m_count = 0;
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public System.Boolean Contains(Teigha.Colors.EntityColor value)
        {
            // Matches by m_RGBM alone, through IndexOf.
            Boolean ret = IndexOf(value)>=0;
            return ret;
        }
        private void Copy(Teigha.Colors.EntityColor[] source, System.Int32 sourceIndex, Teigha.Colors.EntityColor[] destination, System.Int32 destinationIndex, System.Int32 length)
        {
            System.Array.Copy(source, sourceIndex, destination, destinationIndex, length);
        }
        /// <summary>
        /// Copies only the live elements, so array needs room for Count items starting at index.
        /// </summary>
        public void CopyTo(Teigha.Colors.EntityColor[] array, System.Int32 index)
        {
            System.Array.Copy(m_imp, 0, array, index, m_count);
        }
        public Teigha.Colors.EntityColorCollectionEnumerator GetEnumerator()
        {
            return (new Teigha.Colors.EntityColorCollectionEnumerator(this));
        }
        /// <summary>
        /// Returns the backing array itself, spare slots included; callers must read only the first
        /// Count entries, and the reference goes stale once the collection reallocates.
        /// </summary>
        internal Teigha.Colors.EntityColor[] GetInternalArray()
        {
            return m_imp;
        }
        /// <summary>
        /// Allocates twice the capacity, or hint when that is larger, then copies the live
        /// elements; Add and Insert pass 1, so they double except from capacity 0, where the result
        /// is 1.
        /// </summary>
        private void Grow(System.Int32 hint)
        {
            Int32 doubled = Capacity << 1;
            Teigha.Colors.EntityColor[] ary = new Teigha.Colors.EntityColor[doubled <= hint ? hint : doubled];
            CopyTo(ary, 0);
            m_imp = ary;
        }
        void System.Collections.ICollection.CopyTo(System.Array array, System.Int32 index)
        {
            System.Array.Copy(m_imp, 0, array, index, m_count);
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        /// <summary>
        /// The untyped IList members cast value to EntityColor and forward to the typed members, so
        /// a value of another type makes the cast throw.
        /// </summary>
        System.Int32 System.Collections.IList.Add(Object value)
        {
            return this.Add((Teigha.Colors.EntityColor)value);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        System.Boolean System.Collections.IList.Contains(Object value)
        {
            return this.Contains((Teigha.Colors.EntityColor)value);
        }

        System.Int32 System.Collections.IList.IndexOf(Object value)
        {
            return this.IndexOf((Teigha.Colors.EntityColor)value);
        }
        void System.Collections.IList.Insert(System.Int32 index, Object value)
        {
            this.Insert(index, (Teigha.Colors.EntityColor)value);
        }
        void System.Collections.IList.Remove(Object value)
        {
            this.Remove((Teigha.Colors.EntityColor)value);
        }
        object System.Collections.IList.this[System.Int32 index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = (Teigha.Colors.EntityColor)value;
            }
        }
        /// <summary>
        /// Linear scan of the live elements that returns the first index whose m_RGBM equals
        /// value's, or -1; spare slots past m_count are never compared.
        /// </summary>
        public System.Int32 IndexOf(Teigha.Colors.EntityColor value)
        {
            unchecked
            {
                for (Int32 i = 0, end = m_count; i < end; ++i)
                {
                    if (m_imp[i].m_RGBM == value.m_RGBM)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// index may equal Count, which appends at the end.
        /// </summary>
        public void Insert(System.Int32 index, Teigha.Colors.EntityColor value)
        {
            if (index < 0 || index > m_count)
            {
                throw new System.ArgumentOutOfRangeException("index");
            }
            if (m_count == Capacity)
            {
                Grow(1);
            }
            unchecked
            {                
                Teigha.Colors.EntityColor[] array = m_imp;
                // Shifts the tail right by one to open the slot: with 3 items and index 1,
                // elements 1 and 2 move to 2 and 3. Growing first keeps the shifted tail inside
                // the array.
                Array.Copy(array, index, array, index + 1, m_count - index);
                m_imp[index] = value;
                ++m_count;
            }
        }

        /// <summary>
        /// Treats two nulls as equal and exactly one null as unequal; otherwise it requires equal
        /// counts and matching m_RGBM at every position, so order matters.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal static System.Boolean IsEqualTo(Teigha.Colors.EntityColorCollection a, Teigha.Colors.EntityColorCollection b)
        {
            if ((a == null) != (b == null))
            {
                return (false);
            }
            if (!((a == null) && (b == null)))
            {
                if (a.Count != b.Count)
                {
                    return (false);
                }
                for (Int32 i = 0; i < a.Count; i++)
                {
                    if (b[i].m_RGBM != a[i].m_RGBM)
                    {
                        return (false);
                    }
                }
            }
            return (true);
        }
        /// <summary>
        /// Removes only the first match and does nothing when there is none.
        /// </summary>
        public void Remove(Teigha.Colors.EntityColor value)
        {
            Int32 index = IndexOf(value);
            if (index >= 0)
            {
                this.RemoveAt(index);
            }
        }
        /// <summary>
        /// Shifts later elements left over the removed one: with 4 items, removing index 1 moves
        /// elements 2 and 3 down to 1 and 2. The old last slot keeps its value but now lies past
        /// Count.
        /// </summary>
        public void RemoveAt(System.Int32 index)
        {
            if (index >= 0)
            {
                unchecked
                {
                    Int32 len = m_count;
                    if (index < len)
                    {
                        Array.Copy(m_imp, index + 1, m_imp, index, len - index - 1);
                        --m_count;
                        return;
                    }
                }
            }
            throw new System.ArgumentOutOfRangeException("index");
        }
        /// <summary>
        /// Reallocates to exactly value slots and copies the live elements into them.
        /// </summary>
        private void SetCapacity(System.Int32 value)
        {
            Teigha.Colors.EntityColor[] ary = new Teigha.Colors.EntityColor[value];
            CopyTo(ary, 0);
            m_imp = ary;
        }

        /// <summary>
        /// Replaces array and count together without copying, under the same rule as the internal
        /// constructor.
        /// </summary>
        internal void SetInternalArray(EntityColor[] value, Int32 count)
        {
            m_imp = value;
            m_count = count;
        }

        /// <summary>
        /// Returns a new array sized exactly to Count, separate from the backing array.
        /// </summary>
        public Teigha.Colors.EntityColor[] ToArray()
        {
            Teigha.Colors.EntityColor[] ret;
            unchecked
            {
                Int32 iLen = m_count;
                ret = new Teigha.Colors.EntityColor[iLen];
                System.Array.Copy(m_imp, 0, ret, 0, iLen);
            }
            return ret;
        }
        /// <summary>
        /// Shrinks capacity to Count; an empty collection gets a zero-length array, and the next
        /// Add then grows it to 1.
        /// </summary>
        public void TrimToSize()
        {
            Teigha.Colors.EntityColor[] ary = new Teigha.Colors.EntityColor[m_count];
            CopyTo(ary, 0);
            m_imp = ary;
        }
        public System.Int32 Capacity
        {
            get
            {
                return m_imp.Length;
            }
            // Setting the current capacity does nothing, a value below Count throws, and any other
            // value reallocates and copies the live elements.
            set
            {
                Int32 c = m_count;
                if (value != m_imp.Length)
                {
                    if (value < c)
                    {
                        throw new System.ArgumentOutOfRangeException("value");
                    }
                    Teigha.Colors.EntityColor[] ary = new Teigha.Colors.EntityColor[value];
                    this.CopyTo(ary, 0);
                    m_imp = ary;
                }
            }
        }
        public System.Int32 Count
        {
            get
            {
                return m_count;
            }
        }
        public System.Boolean IsFixedSize
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }
        public System.Boolean IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }
        public System.Boolean IsSynchronized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Bounds are checked against Count, not Capacity, so spare slots can be neither read nor
        /// written.
        /// </summary>
        public EntityColor this[System.Int32 index]
        {
            get
            {
                if (index >= 0 && index < m_count)
                {
                    return (m_imp[index]);
                }
                throw new System.ArgumentOutOfRangeException("index");
            }
            set
            {
                if (index < 0 || index >= m_count)
                {
                    throw new System.ArgumentOutOfRangeException("index");
                }
                m_imp[index] = value;
            }
        }
        /// <summary>
        /// The collection instance itself is returned as the lock object.
        /// </summary>
        public Object SyncRoot
        {
            get
            {
                return this;
            }
        }
    }
}
