/*
 * Keeps a growable list of ints with the same layout as the double list: m_imp is the buffer,
 * m_count the number of used leading slots, and Grow enlarges the buffer by doubling. Unlike that
 * list, Add, AddRange and Grow consult the virtual Capacity property. The object-based indexer and
 * IsEqualTo also go through the virtual int indexer, so overrides of those members change these
 * paths. Internal constructors and accessors share the buffer with interop code instead of copying
 * it.
 */
namespace Teigha.Geometry
{
  using System;
  using System.Collections;
  using System.Runtime.InteropServices;

  using Wrappers = global::Teigha.Runtime;

  [Wrappers.Wrapper("OdGeIntArray")]
  public class IntegerCollection : IList
  {
    public const int DefaultSize = 10;

    int m_count;
    int[] m_imp;

    /// <summary>
    /// Copies count ints from native memory. The pointer must cover count readable values; a count
    /// of 0 gives an empty list.
    /// </summary>
    internal unsafe IntegerCollection(int* values, int count)
    {
      int[] imp = new int[count];
      m_imp = imp;
      m_count = count;

      int i = 0;
      if (i < count)
      {
        do
        {
          imp[i] = values[i];
          ++i;
        } while (i < count);
      }
    }

    /// <summary>
    /// Uses the given array as the buffer without copying. count should be at most values.Length.
    /// </summary>
    internal IntegerCollection(int[] values, int count)
    {
      m_imp = values;
      m_count = count;
    }

    /// <summary>
    /// A capacity of 0 is allowed, and the first Add then grows the buffer to 1 slot.
    /// </summary>
    public IntegerCollection(int capacity)
    {
      m_imp = new int[capacity];
    }

    /// <summary>
    /// Copies values, which must not be null, into a buffer of exactly their length, so the first
    /// Add doubles it.
    /// </summary>
    public IntegerCollection(int[] values)
    {
      int length = values.Length;
      int[] imp = new int[length];
      m_imp = imp;
      m_count = length;

      values.CopyTo(imp, 0);
    }

    public IntegerCollection()
    {
      m_imp = new int[DefaultSize];
    }

    /// <summary>
    /// Returns the index the value was stored at. The full-buffer test reads Capacity, so with 4
    /// items in 4 slots the value goes to index 4 of an 8-slot buffer.
    /// </summary>
    public virtual int Add(int value)
    {
      if (m_count == Capacity)
      {
        Grow(1);
      }

      m_imp[m_count] = value;

      int count = m_count;
      ++m_count;

      return count;
    }

    /// <summary>
    /// A null range throws. Otherwise there is one Grow sized to the final count: 3 items in 10
    /// slots plus 30 values gives newCount 33, doubling to 20 is too small, so 33 slots are made.
    /// </summary>
    public virtual void AddRange(int[] range)
    {
      if (range == null)
      {
        throw new ArgumentNullException("range");
      }

      int newCount = range.Length + m_count;

      if (Capacity < newCount)
      {
        Grow(newCount);
      }

      range.CopyTo(m_imp, m_count);
      m_count = newCount;
    }

    /// <summary>
    /// Only resets the count; old values stay in the buffer.
    /// </summary>
    public virtual void Clear()
    {
      m_count = 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Contains(int value)
    {
      bool result = IndexOf(value) >= 0;
      return result;
    }

    void Copy(int[] source, int sourceIndex, int[] destination, int destinationIndex, int length)
    {
      System.Array.Copy(source, sourceIndex, destination, destinationIndex, length);
    }

    /// <summary>
    /// Copies only the Count used items to the target.
    /// </summary>
    public virtual void CopyTo(int[] array, int index)
    {
      System.Array.Copy(m_imp, 0, array, index, m_count);
    }

    public virtual IntegerCollectionEnumerator GetEnumerator()
    {
      return new IntegerCollectionEnumerator(this);
    }

    /// <summary>
    /// Returns the live buffer, unused slots included.
    /// </summary>
    internal int[] GetInternalArray()
    {
      return m_imp;
    }

    /// <summary>
    /// Uses double the capacity unless that is at most hint, in which case it uses hint. The used
    /// items are copied before the buffers are swapped.
    /// </summary>
    void Grow(int hint)
    {
      int[] imp;
      int size = Capacity << 1;

      if (size <= hint)
      {
        size = hint;
      }

      imp = new int[size];
      CopyTo(imp, 0);
      m_imp = imp;
    }

    void ICollection.CopyTo(Array array, int index)
    {
      System.Array.Copy(m_imp, 0, array, index, m_count);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    /// <summary>
    /// Anything not a boxed int, including null or a boxed long, becomes 0. The other object-based
    /// members convert the same way.
    /// </summary>
    int IList.Add(object value)
    {
      int result;

      if (value is int)
      {
        result = (int)value;
      }
      else
      {
        result = 0;
      }

      return Add(result);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IList.Contains(object value)
    {
      int result;

      if (value is int)
      {
        result = (int)value;
      }
      else
      {
        result = 0;
      }

      return Contains(result);
    }

    int IList.IndexOf(object value)
    {
      int result;

      if (value is int)
      {
        result = (int)value;
      }
      else
      {
        result = 0;
      }

      return IndexOf(result);
    }

    void IList.Insert(int index, object value)
    {
      int result;

      if (value is int)
      {
        result = (int)value;
      }
      else
      {
        result = 0;
      }

      Insert(index, result);
    }

    void IList.Remove(object value)
    {
      int result;

      if (value is int)
      {
        result = (int)value;
      }
      else
      {
        result = 0;
      }

      Remove(result);
    }

    /// <summary>
    /// Delegates to the virtual int indexer, which does the bounds check; the result is boxed on
    /// return.
    /// </summary>
    object IList.this[int index]
    {
      get
      {
        return this[index];
      }
      set
      {
        int result;

        if (value is int)
        {
          result = (int)value;
        }
        else
        {
          result = 0;
        }

        this[index] = result;
      }
    }

    /// <summary>
    /// Returns the first index holding value, or -1 when the list is empty or the value is absent.
    /// </summary>
    public virtual int IndexOf(int value)
    {
      int i = 0, count = m_count;

      if (0 < count)
      {
        int[] imp = m_imp;

        while (imp[i] != value)
        {
          ++i;

          if (i >= count)
          {
            return -1;
          }
        }

        return i;
      }

      return -1;
    }

    /// <summary>
    /// Accepts 0 through Count inclusive, Count meaning append. Later items shift up one slot after
    /// any growth.
    /// </summary>
    public virtual void Insert(int index, int value)
    {
      if (index >= 0 && index <= m_count)
      {
        if (m_count == Capacity)
        {
          Grow(1);
        }

        int[] imp = m_imp;
        System.Array.Copy(imp, index, imp, index + 1, m_count - index);

        m_imp[index] = value;
        m_count = m_count + 1;
      }
      else
      {
        throw new ArgumentOutOfRangeException("index");
      }
    }

    /// <summary>
    /// Both null is equal, and one null is not. Otherwise counts and every item in order must
    /// match. Items are read through the indexer, so its bounds check guards each read.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsEqualTo(IntegerCollection a, IntegerCollection b)
    {
      if ((null == a) != (null == b))
      {
        return false;
      }
      else if (null != a || null != b)
      {
        if (a.Count != b.Count)
        {
          return false;
        }

        int i = 0;
        if (0 < a.Count)
        {
          while (a[i] == b[i])
          {
            ++i;

            if (i >= a.Count)
            {
              return true;
            }
          }

          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Removes only the first match; an absent value is ignored.
    /// </summary>
    public virtual void Remove(int value)
    {
      int index = IndexOf(value);

      if (index >= 0)
      {
        RemoveAt(index);
      }
    }

    /// <summary>
    /// Moves the later items down a slot and decrements the count. An index below 0 or at or past
    /// Count throws.
    /// </summary>
    public virtual void RemoveAt(int index)
    {
      if (index >= 0)
      {
        int count = m_count;

        if (index < count)
        {
          int[] imp = m_imp;
          System.Array.Copy(imp, index + 1, imp, index, count - index - 1);

          m_count = m_count - 1;
        }
        else
        {
          throw new ArgumentOutOfRangeException("index");
        }
      }
      else
      {
        throw new ArgumentOutOfRangeException("index");
      }
    }

    void SetCapacity(int value)
    {
      int[] imp = new int[value];
      CopyTo(imp, 0);
      m_imp = imp;
    }

    /// <summary>
    /// Adopts value as the buffer without copying; count should be at most value.Length.
    /// </summary>
    internal void SetInternalArray(int[] value, int count)
    {
      m_imp = value;
      m_count = count;
    }

    /// <summary>
    /// Returns a fresh array of exactly Count items.
    /// </summary>
    public virtual int[] ToArray()
    {
      int count = m_count;
      int[] result = new int[count];
      System.Array.Copy(m_imp, 0, result, 0, count);

      return result;
    }

    /// <summary>
    /// Shrinks the buffer to Count. An empty list gets a 0-length buffer, which the next Add grows
    /// to 1 slot.
    /// </summary>
    public virtual void TrimToSize()
    {
      int[] imp = new int[m_count];
      CopyTo(imp, 0);
      m_imp = imp;
    }

    /// <summary>
    /// Being virtual, this also drives the growth tests in Add and AddRange and the doubling in
    /// Grow. Setting the current length does nothing and a value below Count throws; otherwise the
    /// used items move to a new buffer.
    /// </summary>
    public virtual int Capacity
    {
      get
      {
        return m_imp.Length;
      }
      set
      {
        int count = m_count;

        if (value != m_imp.Length)
        {
          if (value < count)
          {
            throw new ArgumentOutOfRangeException("value");
          }

          int[] imp = new int[value];
          CopyTo(imp, 0);
          m_imp = imp;
        }
      }
    }

    public virtual int Count
    {
      get
      {
        return m_count;
      }
    }

    public virtual bool IsFixedSize
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }

    public virtual bool IsReadOnly
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }

    public virtual bool IsSynchronized
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }

    public virtual int this[int index]
    {
      get
      {
        if (index >= 0 && index < m_count)
        {
          return m_imp[index];
        }
        else
        {
          throw new ArgumentOutOfRangeException("index");
        }
      }
      set
      {
        if (index >= 0 && index < m_count)
        {
          m_imp[index] = value;
        }
        else
        {
          throw new ArgumentOutOfRangeException("index");
        }
      }
    }

    /// <summary>
    /// Returns the list itself; no member here locks on it.
    /// </summary>
    public virtual object SyncRoot
    {
      get
      {
        return this;
      }
    }
  }
}
