/*
 * Keeps a growable list of doubles in a managed array. m_imp is the buffer and m_count marks how
 * many leading slots are in use. The typed methods do the work, and the IList members only unbox
 * and forward to them. Growth goes through Grow, which copies the used items into a larger array.
 * Removals and Clear only move data or lower the count and never shrink the buffer; only
 * TrimToSize or the Capacity setter replace it with a smaller one. Internal members let interop
 * code adopt or read the buffer directly, so such an array is shared rather than copied.
 */
namespace Teigha.Geometry
{
  using System;
  using System.Collections;
  using System.Runtime.InteropServices;

  using Wrappers = global::Teigha.Runtime;

  /// <summary>
  /// Capacity is m_imp.Length. Slots at or beyond m_count hold leftover values, which the indexers,
  /// searches and copies ignore.
  /// </summary>
  [Wrappers.Wrapper("OdGeDoubleArray")]
  public class DoubleCollection : IList
  {
    public const int DefaultSize = 10;

    int m_count;
    double[] m_imp;

    /// <summary>
    /// A negative capacity makes the allocation throw. A capacity of 0 is allowed, and the first
    /// Add then grows the buffer to 1 slot, because 0 doubled is 0, which is at most the hint of 1.
    /// </summary>
    public DoubleCollection(int capacity)
    {
      m_imp = new double[capacity];
    }

    /// <summary>
    /// Copies the values, so later changes to the caller's array do not show here. values must not
    /// be null, since its Length is read first.
    /// </summary>
    public DoubleCollection(double[] values)
    {
      int length = values.Length;
      double[] imp = new double[length];
      m_imp = imp;
      m_count = length;

      values.CopyTo(imp, 0);
    }

    public DoubleCollection()
    {
      m_imp = new double[DefaultSize];
    }

    /// <summary>
    /// Copies count doubles from native memory into a new array. The pointer must address at least
    /// count readable values; a count of 0 gives an empty collection.
    /// </summary>
    internal unsafe DoubleCollection(double* values, int count)
    {
      double[] imp = new double[count];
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
    /// Takes the caller's array as the buffer without copying, so writes through either side are
    /// seen by both. count should be at most values.Length.
    /// </summary>
    internal DoubleCollection(double[] values, int count)
    {
      m_imp = values;
      m_count = count;
    }

    /// <summary>
    /// Grows only when the buffer is full, then stores the value at the old count and returns that
    /// index. For example, with 10 items in 10 slots, Grow(1) makes 20 slots and the value lands at
    /// index 10.
    /// </summary>
    public virtual int Add(double value)
    {
      if (m_count == m_imp.Length)
      {
        Grow(1);
      }

      m_imp[m_count] = value;

      int count = m_count;
      ++m_count;

      return count;
    }

    /// <summary>
    /// A null range throws. Otherwise the final count is computed first so that one Grow call
    /// suffices: with 8 items in 10 slots and 15 new values, newCount is 23, and doubling to 20 is
    /// not enough, so the buffer becomes 23 slots.
    /// </summary>
    public virtual void AddRange(double[] range)
    {
      if (range == null)
      {
        throw new ArgumentNullException("range");
      }

      int newCount = range.Length + m_count;

      if (m_imp.Length < newCount)
      {
        Grow(newCount);
      }

      range.CopyTo(m_imp, m_count);

      m_count = newCount;
    }

    /// <summary>
    /// Only resets the count. The buffer keeps its size and old values, which later Adds overwrite.
    /// </summary>
    public virtual void Clear()
    {
      m_count = 0;
    }

    /// <summary>
    /// Uses exact equality through IndexOf, so a value that is off by rounding error, or NaN, is
    /// not found.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Contains(double value)
    {
      bool result = IndexOf(value) >= 0;
      return result;
    }

    void Copy(double[] source, int sourceIndex, double[] destination, int destinationIndex, int length)
    {
      System.Array.Copy(source, sourceIndex, destination, destinationIndex, length);
    }

    /// <summary>
    /// Copies only the m_count used items, starting at index in the target. Array.Copy throws if
    /// the target is null or too short.
    /// </summary>
    public virtual void CopyTo(double[] array, int index)
    {
      System.Array.Copy(m_imp, 0, array, index, m_count);
    }

    /// <summary>
    /// Returns the live buffer, unused slots included, not a copy.
    /// </summary>
    internal double[] GetInternalArray()
    {
      return m_imp;
    }

    /// <summary>
    /// Doubles the current length, or uses hint when doubling would not exceed it. CopyTo must run
    /// before m_imp is replaced, because it reads the old buffer and count.
    /// </summary>
    void Grow(int hint)
    {
      double[] imp;
      int size = m_imp.Length << 1;

      if (size <= hint)
      {
        size = hint;
      }

      imp = new double[size];
      CopyTo(imp, 0);
      m_imp = imp;
    }

    void ICollection.CopyTo(Array array, int index)
    {
      System.Array.Copy(m_imp, 0, array, index, m_count);
    }

    /// <summary>
    /// Any value that is not a boxed double, such as null or a boxed int 5, is stored as 0.0. The
    /// other object-based members below convert the same way.
    /// </summary>
    int IList.Add(object value)
    {
      double result;

      if (value is double)
      {
        result = (double)value;
      }
      else
      {
        result = 0.0;
      }

      return Add(result);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IList.Contains(object value)
    {
      double result;

      if (value is double)
      {
        result = (double)value;
      }
      else
      {
        result = 0.0;
      }

      return Contains(result);
    }

    int IList.IndexOf(object value)
    {
      double result;

      if (value is double)
      {
        result = (double)value;
      }
      else
      {
        result = 0.0;
      }

      return IndexOf(result);
    }

    void IList.Insert(int index, object value)
    {
      double result;

      if (value is double)
      {
        result = (double)value;
      }
      else
      {
        result = 0.0;
      }

      Insert(index, result);
    }

    void IList.Remove(object value)
    {
      double result;

      if (value is double)
      {
        result = (double)value;
      }
      else
      {
        result = 0.0;
      }

      Remove(result);
    }

    /// <summary>
    /// Bounds are checked against Count, not Capacity, and the getter hands back the double boxed.
    /// </summary>
    object IList.this[int index]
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
        double result;

        if (value is double)
        {
          result = (double)value;
        }
        else
        {
          result = 0.0;
        }

        if (index >= 0 && index < m_count)
        {
          m_imp[index] = result;
        }
        else
        {
          throw new ArgumentOutOfRangeException("index");
        }
      }
    }

    /// <summary>
    /// Scans from index 0 with exact comparison and returns the first match. It returns -1 when the
    /// list is empty or nothing matches.
    /// </summary>
    public virtual int IndexOf(double value)
    {
      int i = 0, count = m_count;

      if (0 < count)
      {
        double[] imp = m_imp;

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
    /// index may range from 0 to Count, where Count means append; anything else throws. Items from
    /// index on shift up one slot after any growth, so inserting x at 1 into [4, 5, 6] gives [4, x,
    /// 5, 6].
    /// </summary>
    public virtual void Insert(int index, double value)
    {
      if (index >= 0)
      {
        int count = m_count;

        if (index <= count)
        {
          if (count == m_imp.Length)
          {
            Grow(1);
          }

          double[] imp = m_imp;
          System.Array.Copy(imp, index, imp, index + 1, m_count - index);
          
          m_imp[index] = value;
          m_count = m_count + 1;

          return;
        }
      }

      throw new ArgumentOutOfRangeException("index");
    }

    /// <summary>
    /// Two nulls are equal and one null is not. Otherwise counts must match, and each pair must
    /// differ by strictly less than tolerance: with tolerance 0.01, 1.0 and 1.005 match but 1.0 and
    /// 1.01 do not.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsEqualTo(DoubleCollection a, DoubleCollection b, double tolerance)
    {
      if ((null == a) != (null == b))
      {
        return false;
      }
      else if (null != a || null != b)
      {
        int i;
        double delta;

        if (a.Count != b.Count)
        {
          return false;
        }

        i = 0;

        if (0 < a.Count)
        {
          while (true)
          {
            if (i < 0 || i >= a.m_count)
            {
              throw new ArgumentOutOfRangeException("index");
            }

            double value = a.m_imp[i];
            if (i >= b.m_count)
            {
              throw new ArgumentOutOfRangeException("index");
            }

            delta = value - b.m_imp[i];
            if (delta >= tolerance || delta <= -tolerance)
            {
              break;
            }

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
    /// Same null and count rules as the tolerance overload, but every pair must be exactly equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsEqualTo(DoubleCollection a, DoubleCollection b)
    {
      if ((null == a) != (null == b))
      {
        return false;
      }
      else if (null != a || null != b)
      {
        int i;

        if (a.Count != b.Count)
        {
          return false;
        }

        i = 0;

        if (0 < a.Count)
        {
          while (true)
          {
            if (i < 0 || i >= a.m_count)
            {
              throw new ArgumentOutOfRangeException("index");
            }

            double value = a.m_imp[i];
            if (i >= b.m_count)
            {
              throw new ArgumentOutOfRangeException("index");
            }

            if (value != b.m_imp[i])
            {
              break;
            }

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
    /// Removes only the first exact match and does nothing when the value is absent.
    /// </summary>
    public virtual void Remove(double value)
    {
      int index = IndexOf(value);

      if (index >= 0)
      {
        RemoveAt(index);
      }
    }

    /// <summary>
    /// Shifts the items after index down one slot and lowers the count. The last old slot keeps a
    /// stale copy: removing index 0 from [4, 5, 6] leaves [5, 6], with 6 still in slot 2.
    /// </summary>
    public virtual void RemoveAt(int index)
    {
      if (index >= 0)
      {
        int count = m_count;

        if (index < count)
        {
          double[] imp = m_imp;
          System.Array.Copy(imp, index + 1, imp, index, count - index - 1);

          m_count = m_count - 1;

          return;
        }
      }

      throw new ArgumentOutOfRangeException("index");
    }

    void SetCapacity(int value)
    {
      double[] imp = new double[value];
      CopyTo(imp, 0);
      m_imp = imp;
    }

    /// <summary>
    /// Adopts value as the buffer without copying, as the internal constructor does. count should
    /// be at most value.Length.
    /// </summary>
    internal void SetInternalArray(double[] value, int count)
    {
      m_imp = value;
      m_count = count;
    }

    /// <summary>
    /// Returns a new array of exactly Count items, so changes to it do not reach the collection.
    /// </summary>
    public virtual double[] ToArray()
    {
      int count = m_count;
      double[] result = new double[count];
      System.Array.Copy(m_imp, 0, result, 0, count);

      return result;
    }

    /// <summary>
    /// Shrinks the buffer to Count. On an empty collection this leaves a 0-length buffer, which the
    /// next Add grows to 1 slot.
    /// </summary>
    public virtual void TrimToSize()
    {
      double[] imp = new double[m_count];
      CopyTo(imp, 0);

      m_imp = imp;
    }

    /// <summary>
    /// Setting the current length does nothing, and a value below Count throws. Any other value
    /// reallocates the buffer and copies the used items.
    /// </summary>
    public int Capacity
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

          double[] imp = new double[value];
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

    public double this[int index]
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
    /// Returns the collection itself as the lock object; no member here takes that lock.
    /// </summary>
    public virtual object SyncRoot
    {
      get
      {
        return this;
      }
    }

    public virtual DoubleCollectionEnumerator GetEnumerator()
    {
      return new DoubleCollectionEnumerator(this);
    }

    /// <summary>
    /// Non-generic enumeration goes through this virtual method to the virtual GetEnumerator. An
    /// override of either changes what IEnumerable callers receive.
    /// </summary>
    public virtual IEnumerator IEnumerable_GetEnumerator()
    {
      return GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return this.IEnumerable_GetEnumerator();
    }
  }
}
