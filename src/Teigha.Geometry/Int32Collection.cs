/*
 * Stores a growable list of int values in the managed array m_imp, of which only the first m_count
 * slots hold list contents; Capacity is the array length and may exceed Count. Adding or inserting
 * into a full array calls Grow, which doubles the length or uses the requested size if that is
 * larger, while Clear and RemoveAt only shift items and lower the count without shrinking storage.
 * The indexers, Insert and RemoveAt check indexes against m_count rather than the array length.
 * The non-generic IList members unbox their argument to int and reuse the typed methods, and
 * internal members let other code share the backing array directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Teigha.Runtime;
namespace Teigha.Geometry
{
  [Wrapper("OdGeInt32Array")]
  public class Int32Collection : System.Collections.IList
  {
    
    public const int DefaultSize = 10;

    /// <summary>
    /// Number of live elements; slots of m_imp from this index onward are spare capacity.
    /// </summary>
    private int m_count;
    private int[] m_imp;

    /// <summary>
    /// Leaves Count at 0. A capacity of 0 is allowed: Grow(1) then computes 0 &lt;&lt; 1 = 0 and
    /// falls back to the hint, giving length 1.
    /// </summary>
    public Int32Collection(int capacity)
    {
      this.m_imp = new int[capacity];
    }

    /// <summary>
    /// Copies values, so later changes to the caller's array do not reach the collection; Count and
    /// Capacity both equal values.Length.
    /// </summary>
    public Int32Collection(int[] values)
    {
      var count = values.Length;
      var newImp = new int[count];

      m_imp = newImp;
      m_count = count;
      values.CopyTo(newImp, 0);
    }

    public Int32Collection()
    {
      this.m_imp = new int[DefaultSize];
    }

    /// <summary>
    /// Copies count ints from unmanaged memory into a new array of exactly that size; the pointer
    /// must address at least count readable ints.
    /// </summary>
    unsafe internal Int32Collection(int* values, int count)
    {
      var tmp = new int[count];

      m_imp = tmp;
      m_count = count;

      int i = 0;
      if(i < count)
      {
        do
        {
          tmp[i] = values[i];
          i++;
        } while (i < count);
      }
    }

    /// <summary>
    /// Adopts values as the backing array without copying, so writes through either side are
    /// visible to the other; count must not exceed values.Length for indexed access to stay inside
    /// the array.
    /// </summary>
    internal Int32Collection(int[] values, int count)
    {
      m_imp = values;
      m_count = count;
    }

    /// <summary>
    /// Returns the index the value was stored at, which is the old count. Example: Count 10 and
    /// Capacity 10 triggers Grow(1) to length 20, stores at 10, returns 10 and leaves Count 11.
    /// </summary>
    public virtual int Add(int value)
    {
      if (m_count == m_imp.Length) Grow(1);
      m_imp[m_count] = value;
      return m_count++;
    }

    public virtual void AddRange(int[] range)
    {
      if (range == null) throw new System.ArgumentNullException("range");

      // Example: Count 8, Capacity 10 and a range of 15 give newCnt 23; Grow(23) compares the
      // doubled length 20 with 23 and allocates 23, so the copy that follows fits.
      var newCnt = range.Length + m_count;
      if (m_imp.Length < newCnt) Grow(newCnt);

      range.CopyTo(m_imp, m_count);
      m_count = newCnt;
    }

    public virtual void Clear()
    {
      // Only the count is reset; the array and its old values stay and are overwritten by later
      // adds.
      m_count = 0;
    }

    [return : MarshalAs(UnmanagedType.U1)]
    public virtual bool Contains(int value)
    {
      return IndexOf(value) >= 0;
    }

    void Copy(int[] source, int sourceIndex, int[] destination, int destinationIndex, int length)
    {
      Array.Copy(source, sourceIndex, destination, destinationIndex, length);
    }

    public virtual void CopyTo(int[] array, int index)
    {
      // Copies only the live elements; the destination needs Count free slots from index or
      // Array.Copy throws.
      Array.Copy(m_imp, 0, array, index, m_count);
    }

    /// <summary>
    /// Hands out the live backing array, which may be longer than Count; writes to it change the
    /// collection.
    /// </summary>
    internal int[] GetInternalArray(){ return m_imp; }

    void Grow(int hint)
    {
      // Doubling keeps repeated single adds cheap; the hint wins when a bulk add needs more than
      // double, or when the length is 0.
      int newSize = m_imp.Length << 1;
      var newImp = new int[newSize > hint ? newSize : hint];
      CopyTo(newImp, 0);
      m_imp = newImp;
    }

    void System.Collections.ICollection.CopyTo(System.Array array, int index)
    {
      Array.Copy(m_imp, 0, array, index, m_count);
    }

    int System.Collections.IList.Add(object value)
    {
      // "as int?" yields null for anything that is not a boxed int, including null, so such
      // arguments are treated as 0 in each of these IList members.
      int t = value as int? ?? default(int);
      return Add(t);
    }

    [return : MarshalAs(UnmanagedType.U1)]
    bool System.Collections.IList.Contains(object value)
    {
      int t = value as int? ?? default(int);
      return Contains(t);
    }

    int System.Collections.IList.IndexOf(object value)
    {
      int t = value as int? ?? default(int);
      return IndexOf(t);
    }

    void System.Collections.IList.Insert(int index, object value)
    {
      int t = value as int? ?? default(int);
      Insert(index, t);
    }

    void System.Collections.IList.Remove(object value)
    {
      int t = value as int? ?? default(int);
      Remove(t);
    }

    object System.Collections.IList.this[int index]
    {
      get
      {
        if (index < 0 || index >= m_count) throw new System.ArgumentOutOfRangeException("index");
        return m_imp[index];
      }
      set
      {
        int t = value as int? ?? default(int);
        if (index < 0 || index >= m_count) throw new System.ArgumentOutOfRangeException("index");
        m_imp[index] = t;
      }
    }

    /// <summary>
    /// Linear scan of the live slots only; returns the first matching position, or -1 when absent.
    /// </summary>
    public virtual int IndexOf(int value)
    {
      int count = m_count, i = 0;
      if (i < count)
      {
        do
        {
          if (m_imp[i] == value) return i;
          ++i;
        } while (i < count);
      }
      return -1;
    }

    public virtual void Insert(int index, int value)
    {
      // index equal to Count is allowed and appends.
      if (index < 0 || index > m_count) throw new System.ArgumentOutOfRangeException("index");
      else
      {
        if (m_count == m_imp.Length) Grow(1);
        // Array.Copy handles the overlapping shift within one array. Example: [1, 2, 3] with
        // Insert(1, 9) moves two items right to give [1, 2, 2, 3] before slot 1 is set, ending as
        // [1, 9, 2, 3].
        Array.Copy(m_imp, index, m_imp, index + 1, m_count - index);
        m_imp[index] = value;
        ++m_count;
      }
    }

    /// <summary>
    /// Two null collections compare equal and a single null compares unequal; otherwise counts must
    /// match and each pair may differ by at most tolerance. Example: 7 and 5 with tolerance 1.5
    /// give a difference of 2, so the result is false.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool IsEqualTo(Int32Collection a, Int32Collection b, double tolerance)
    {
      if ((a == null) != (b == null)) return false;
      if (a == null && b == null) return true;
      if (a.Count != b.Count) return false;
      int i = 0;
      if(i < a.Count)
      {
        do
        {
          int t1, t2;
          double val;
          t1 = a.m_imp[i];
          if (i >= b.m_count) throw new System.ArgumentOutOfRangeException("index");
          t2 = b.m_imp[i];
          val = t1 - t2;
          if (val > tolerance || val < -tolerance) return false;
          ++i;
        } while (i < a.Count);
      }
      return true;
    }

    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool IsEqualTo(Int32Collection a, Int32Collection b)
    {
      if ((a == null) != (b == null)) return false;
      if (a == null && b == null) return true;
      if (a.Count != b.Count) return false;
      int i = 0;
      if(i < a.Count)
      {
        do
        {
          int t1, t2;
          t1 = a.m_imp[i];
          if (i >= b.m_count) throw new System.ArgumentOutOfRangeException("index");
          t2 = b.m_imp[i];
          if (t1 != t2) return false;
          ++i;
        } while (i < a.Count);
      }
      return true;
    }

    /// <summary>
    /// Removes only the first occurrence; a value that is not present is ignored.
    /// </summary>
    public virtual void Remove(int value)
    {
      int index = IndexOf(value);
      if (index >= 0) RemoveAt(index);
    }

    public virtual void RemoveAt(int index)
    {
      if (index < 0 || index >= m_count) throw new System.ArgumentOutOfRangeException("index");
      else
      {
        // Shifts the tail left over the removed slot. Example: [1, 9, 2, 3] with RemoveAt(1)
        // copies two items to give [1, 2, 3, 3], and Count drops to 3.
        Array.Copy(m_imp, index + 1, m_imp, index, m_count - index - 1);
        --m_count;
      }
    }

    void SetCapacity(int value)
    {
      var newImp = new int[value];
      CopyTo(newImp, 0);
      m_imp = newImp;
    }

    /// <summary>
    /// Replaces storage and count together, adopting the array without copying.
    /// </summary>
    internal void SetInternalArray(int[] value, int count){ m_imp = value; m_count = count; }

    public virtual int[] ToArray()
    {
      var cnt = m_count;
      var result = new int[cnt];
      Array.Copy(m_imp, 0, result, 0, cnt);
      return result;
    }

    /// <summary>
    /// Sets capacity to exactly Count; with Count 0 the array becomes empty and the next Add grows
    /// it to length 1.
    /// </summary>
    public virtual void TrimToSize()
    {
      var result = new int[m_count];
      CopyTo(result, 0);
      m_imp = result;
    }

    public int Capacity
    {
      get
      {
        return m_imp.Length;
      }
      set
      {
        // Setting the current capacity does nothing, a value below Count throws, and any other
        // value reallocates and copies the live elements.
        var cnt = m_count;
        if (value != m_imp.Length)
        {
          if (value < cnt) throw new System.ArgumentOutOfRangeException("value");
          else
          {
            var newImp = new int[value];
            CopyTo(newImp, 0);
            m_imp = newImp;
          }
        }
      }
    }

    public virtual int Count { get { return m_count; } }
    
    public virtual bool IsFixedSize { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
    
    public virtual bool IsReadOnly { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
    
    public virtual bool IsSynchronized { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }
    
    public int this[int index]
    {
      get
      {
        if (index < 0 || index >= m_count) throw new System.ArgumentOutOfRangeException("index");
        return m_imp[index];
      }
      set
      {
        if (index < 0 || index >= m_count) throw new System.ArgumentOutOfRangeException("index");
        m_imp[index] = value;
      }
    }

    public virtual System.Object SyncRoot { get { return this; } }

    public virtual Int32CollectionEnumerator GetEnumerator()
    {
      return new Int32CollectionEnumerator(this);
    }

    /// <summary>
    /// The explicit IEnumerable.GetEnumerator routes through this virtual method, so an override
    /// here also changes what non-generic enumeration returns.
    /// </summary>
    public virtual System.Collections.IEnumerator IEnumerable_GetEnumerator()
    {
      return this.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return this.IEnumerable_GetEnumerator();
    }
  }
}
