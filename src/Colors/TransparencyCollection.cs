/*
 * Keeps Transparency values in a growable array that implements the non-generic IList, where
 * m_count marks how many leading slots of m_imp hold items and the rest is spare capacity. Add,
 * AddRange and Insert call Grow when the array is full; Grow allocates a larger array and moves
 * the live prefix over through CopyTo, and RemoveAt shifts later items left. IndexOf, Contains,
 * Remove and IsEqualTo match values by their mWhole field alone. The object-typed IList members
 * cast and forward to the typed ones, and TransparencyCollectionEnumerator walks the items by
 * index through the range-checked indexer.
 */
namespace Teigha.Colors
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using Teigha.Runtime;

    [Wrapper("OdCmTransparencyArray")]
    public sealed class TransparencyCollection : IList
    {
        /// <summary>
        /// Starting capacity for the parameterless constructor; Grow doubles from here, so 10
        /// becomes 20, then 40.
        /// </summary>
        private const int DefaultSize = 10;
        /// <summary>
        /// Number of live items; slots at or past this index are spare and can still hold old
        /// values after Clear or RemoveAt.
        /// </summary>
        private int m_count;
        /// <summary>
        /// Its Length is the Capacity; a capacity change replaces this array with a new one instead
        /// of resizing it.
        /// </summary>
        private Transparency[] m_imp;

        /// <summary>
        /// A negative capacity makes the allocation throw; zero is allowed, because Grow takes its
        /// hint when doubling zero still gives zero.
        /// </summary>
        public TransparencyCollection(int capacity)
        {
            this.m_imp = new Transparency[capacity];
        }

        public TransparencyCollection(Transparency[] values)
        {
            // values must be non-null; copying means later changes to the caller's array do not
            // reach this collection.
            int length = values.Length;
            this.m_imp = new Transparency[length];
            this.m_count = length;
            values.CopyTo(this.m_imp, 0);
        }

        public TransparencyCollection()
        {
            this.m_imp = new Transparency[DefaultSize];
        }

        internal TransparencyCollection(Transparency[] values, int count)
        {
            // Adopts the caller's array without copying, so both sides share storage; count must
            // not exceed values.Length or later reads run past the array.
            this.m_imp = values;
            this.m_count = count;
        }

        public int Add(Transparency value)
        {
            // Grow(1) doubles the capacity, or gives 1 when the capacity is zero.
            if (this.m_count == this.Capacity)
            {
                this.Grow(1);
            }
            this.m_imp[this.m_count] = value;
            // Returns the new item's index, which is the count before the increment.
            return this.m_count++;
        }

        public void AddRange(Transparency[] range)
        {
            if (range == null)
            {
                throw new ArgumentNullException("range");
            }
            // Example: 8 items in capacity 10 plus 5 new ones needs 13, so Grow(13) picks the
            // larger of 20 and 13, giving 20.
            int sizeNeeded = range.Length + this.m_count;
            if (this.Capacity < sizeNeeded)
            {
                this.Grow(sizeNeeded);
            }
            // The range lands directly after the current last item.
            range.CopyTo(this.m_imp, this.m_count);
            this.m_count = sizeNeeded;
        }

        public void Clear()
        {
            // Only the count is reset; old values stay in the array and the capacity is kept.
            this.m_count = 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Contains(Transparency value) => 
            (this.IndexOf(value) >= 0);

        /// <summary>
        /// Passes its arguments straight to Array.Copy; it reads and writes no state of this
        /// collection.
        /// </summary>
        public void Copy(Transparency[] source, int sourceIndex, Transparency[] destination, int destinationIndex, int length)
        {
            Array.Copy(source, sourceIndex, destination, destinationIndex, length);
        }

        public void CopyTo(Transparency[] array, int index)
        {
            // Copies only the Count live items, not the spare slots; Array.Copy throws if array is
            // too short from index onward.
            Array.Copy(this.m_imp, 0, array, index, this.m_count);
        }

        public TransparencyCollectionEnumerator GetEnumerator() => 
            new TransparencyCollectionEnumerator(this);

        /// <summary>
        /// Hands out the live backing array itself, spare slots included, so it must be read
        /// together with Count.
        /// </summary>
        internal Transparency[] GetInternalArray() => 
            this.m_imp;

        private void Grow(int hint)
        {
            // The new capacity is the larger of double the old one and the hint: capacity 0 with
            // hint 1 gives 1, capacity 4 with hint 13 gives 13.
            int doubled = this.Capacity << 1;
            int capacity = ((doubled > hint) ? doubled : hint);
            Transparency[] values = new Transparency[capacity];
            // CopyTo still reads the old m_imp here, so the live prefix moves over before the
            // field is replaced.
            this.CopyTo(values, 0);
            this.m_imp = values;
        }

        void ICollection.CopyTo(Array array, int index)
        {
            Array.Copy(this.m_imp, 0, array, index, this.m_count);
        }

        IEnumerator IEnumerable.GetEnumerator() => 
            this.GetEnumerator();

        /// <summary>
        /// The cast unboxes to the value type Transparency, so a null argument throws
        /// NullReferenceException and any other type throws InvalidCastException.
        /// </summary>
        int IList.Add(object value) => 
            this.Add((Transparency) value);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IList.Contains(object value) => 
            this.Contains((Transparency) value);

        int IList.IndexOf(object value) => 
            this.IndexOf((Transparency) value);

        void IList.Insert(int index, object value)
        {
            this.Insert(index, (Transparency) value);
        }

        void IList.Remove(object value)
        {
            this.Remove((Transparency) value);
        }

        object IList.this[int index]
        {
            get => 
                this[index];
            set => 
                this[index] = (Transparency) value;
        }

        public int IndexOf(Transparency value)
        {
            // Linear scan of the live items only, returning the first whose mWhole equals the
            // argument's; an empty collection or no match gives -1.
            int count = this.m_count;
            if (0 < count)
            {
                int mWhole = value.mWhole;
                Transparency[] imp = this.m_imp;
                for (int i = 0; i < count; i++)
                {
                    if (imp[i].mWhole == mWhole)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        public void Insert(int index, Transparency value)
        {
            // index may equal Count, which appends at the end.
            if ((index < 0) || (index > this.m_count))
            {
                throw new ArgumentOutOfRangeException("index");
            }
            if (this.m_count == this.Capacity)
            {
                this.Grow(1);
            }
            Transparency[] imp = this.m_imp;
            // Growing first guarantees the extra slot; Array.Copy handles the overlapping ranges,
            // so with count 3 and index 1 items 1..2 move to 2..3.
            Array.Copy(imp, index, imp, index + 1, this.m_count - index);
            this.m_imp[index] = value;
            this.m_count++;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal static bool IsEqualTo(TransparencyCollection a, TransparencyCollection b)
        {
            // False when exactly one side is null; two nulls fall through and compare equal.
            if ((a == null) != (b == null))
            {
                return false;
            }
            if (a != null)
            {
                if (a.Count != b.Count)
                {
                    return false;
                }
                // Items are compared pairwise in order by mWhole, so equal values in a different
                // order make the collections unequal.
                for (int i = 0; i < a.Count; i++)
                {
                    if (a[i].mWhole != b[i].mWhole)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public void Remove(Transparency value)
        {
            // Removes only the first match by mWhole; an absent value changes nothing.
            int index = this.IndexOf(value);
            if (index >= 0)
            {
                this.RemoveAt(index);
            }
        }

        public void RemoveAt(int index)
        {
            int count = this.m_count;
            if ((index < 0) || (index >= count))
            {
                throw new ArgumentOutOfRangeException("index");
            }
            Transparency[] imp = this.m_imp;
            int sourceIndex = index + 1;
            // Shifts later items one slot left over the removed one: with count 5 and index 1,
            // three items move from 2..4 to 1..3, and slot 4 keeps a stale copy past the new
            // Count.
            Array.Copy(imp, sourceIndex, imp, index, count - index - 1);
            this.m_count--;
        }

        private void SetCapacity(int value)
        {
            // CopyTo moves Count items, so a value below Count makes Array.Copy throw.
            Transparency[] values = new Transparency[value];
            this.CopyTo(values, 0);
            this.m_imp = values;
        }

        internal void SetInternalArray(Transparency[] value, int count)
        {
            // Adopts the array without copying, as the internal constructor does.
            this.m_imp = value;
            this.m_count = count;
        }

        public Transparency[] ToArray()
        {
            int count = this.m_count;
            Transparency[] destinationArray = new Transparency[count];
            // A fresh array of exactly Count items, so changing it does not touch the collection.
            Array.Copy(this.m_imp, 0, destinationArray, 0, count);
            return destinationArray;
        }

        public void TrimToSize()
        {
            // Capacity becomes Count; the next Add grows from there, to 1 if Count is zero.
            Transparency[] values = new Transparency[this.m_count];
            this.CopyTo(values, 0);
            this.m_imp = values;
        }

        public int Capacity
        {
            get => 
                this.m_imp.Length;
            set
            {
                int count = this.m_count;
                // Setting the current capacity does nothing, a value below Count throws, and
                // anything else reallocates and copies the live items.
                if (value != this.m_imp.Length)
                {
                    if (value < count)
                    {
                        throw new ArgumentOutOfRangeException("value");
                    }
                    Transparency[] values = new Transparency[value];
                    this.CopyTo(values, 0);
                    this.m_imp = values;
                }
            }
        }

        public int Count =>
            this.m_count;

        public bool IsFixedSize =>
            false;

        public bool IsReadOnly =>
            false;

        public bool IsSynchronized =>
            false;

        public Transparency this[int index]
        {
            get
            {
                // Both accessors reject indices at or past Count, so spare slots cannot be reached
                // even though the array is longer.
                if ((index < 0) || (index >= this.m_count))
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return this.m_imp[index];
            }
            set
            {
                if ((index < 0) || (index >= this.m_count))
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                this.m_imp[index] = value;
            }
        }

        /// <summary>
        /// Locking is left to callers, who lock on the collection itself; IsSynchronized is false.
        /// </summary>
        public object SyncRoot =>
            this;
    }

    public sealed class TransparencyCollectionEnumerator : IEnumerator
    {
        /// <summary>
        /// The collection is read live on each step; m_i is the current position, -1 before the
        /// first MoveNext and after Reset.
        /// </summary>
        private TransparencyCollection m_col;
        private int m_i;

        public TransparencyCollectionEnumerator(TransparencyCollection col)
        {
            this.m_col = col;
            this.m_i = -1;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool MoveNext()
        {
            // Count is read on every call, so items added or removed during enumeration change
            // where it stops instead of raising an error.
            this.m_i++;
            return (this.m_i < this.m_col.Count);
        }

        public void Reset()
        {
            this.m_i = -1;
        }

        public ValueType Current
        {
            get
            {
                // Before the first MoveNext m_i is -1, which passes this check, and the indexer
                // then throws ArgumentOutOfRangeException.
                if (this.m_i >= this.m_col.Count)
                {
                    throw new InvalidOperationException();
                }
                // The struct is boxed to ValueType on return.
                return this.m_col[this.m_i];
            }
        }

        object IEnumerator.Current =>
            this.Current;
    }
}
