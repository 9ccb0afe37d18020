/*
 * Keeps a growable list of IntPtr values in the managed array m_imp, where the first m_count slots
 * are the list and the rest is spare capacity reported by Capacity. Add and Insert grow a full
 * array through Grow, which doubles its length or takes a larger requested size, and removal
 * shifts items left without releasing storage. The typed indexer checks indexes against m_count,
 * and the non-generic IList indexer forwards to it, storing default(IntPtr) for any value that is
 * not a boxed IntPtr. Internal constructors and accessors can adopt or expose the backing array
 * without copying.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Teigha.Runtime;
namespace Teigha.Geometry
{
  [Wrapper("OdGeIntPtrArray")]
  public partial class IntPtrCollection : System.Collections.IList
  {
    
    public const int DefaultSize = 10;

    /// <summary>
    /// Count of live entries; only m_imp[0] through m_imp[m_count - 1] belong to the list.
    /// </summary>
    private int m_count;
    private global::System.IntPtr[] m_imp;

    /// <summary>
    /// Starts empty; with capacity 0 the first Add calls Grow(1), and since 0 &lt;&lt; 1 is 0 the
    /// hint gives length 1.
    /// </summary>
    public IntPtrCollection(int capacity)
    {
      this.m_imp = new global::System.IntPtr[capacity];
    }

    /// <summary>
    /// Copies the caller's array, so the collection and the caller do not share storage.
    /// </summary>
    public IntPtrCollection(global::System.IntPtr[] values)
    {
      var count = values.Length;
      var newImp = new global::System.IntPtr[count];

      m_imp = newImp;
      m_count = count;
      values.CopyTo(newImp, 0);
    }

    public IntPtrCollection()
    {
      this.m_imp = new global::System.IntPtr[DefaultSize];
    }

    /// <summary>
    /// Reads count pointer-sized values from unmanaged memory into a new array of exactly count
    /// slots; the source must hold that many.
    /// </summary>
    unsafe internal IntPtrCollection(global::System.IntPtr* values, int count)
    {
      var tmp = new global::System.IntPtr[count];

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
    /// Uses values as the backing array directly, so the collection and the caller share one
    /// buffer; count must be at most values.Length.
    /// </summary>
    internal IntPtrCollection(global::System.IntPtr[] values, int count)
    {
      m_imp = values;
      m_count = count;
    }

    /// <summary>
    /// The value lands at the old count, which is returned. Example: a full array of 10 is grown to
    /// 20, the value goes to slot 10, and 10 is returned.
    /// </summary>
    public virtual int Add(global::System.IntPtr value)
    {
      if (m_count == m_imp.Length) Grow(1);
      m_imp[m_count] = value;
      return m_count++;
    }

    public virtual void AddRange(global::System.IntPtr[] range)
    {
      if (range == null) throw new System.ArgumentNullException("range");

      // Example: Count 4, Capacity 10 and a range of 3 give newCnt 7, which fits without growing;
      // a range of 25 would need 29, and Grow(29) beats the doubled 20.
      var newCnt = range.Length + m_count;
      if (m_imp.Length < newCnt) Grow(newCnt);

      range.CopyTo(m_imp, m_count);
      m_count = newCnt;
    }

    public virtual void Clear()
    {
      // Storage and old values are kept; subsequent adds overwrite them.
      m_count = 0;
    }

    [return : MarshalAs(UnmanagedType.U1)]
    public virtual bool Contains(global::System.IntPtr value)
    {
      return IndexOf(value) >= 0;
    }

    void Copy(global::System.IntPtr[] source, int sourceIndex, global::System.IntPtr[] destination, int destinationIndex, int length)
    {
      Array.Copy(source, sourceIndex, destination, destinationIndex, length);
    }

    public virtual void CopyTo(global::System.IntPtr[] array, int index)
    {
      Array.Copy(m_imp, 0, array, index, m_count);
    }

    /// <summary>
    /// Returns the backing array itself, whose length may exceed Count.
    /// </summary>
    internal global::System.IntPtr[] GetInternalArray(){ return m_imp; }

    void Grow(int hint)
    {
      // Doubling the length, or using hint when that is larger, avoids reallocating on every add.
      int newSize = m_imp.Length << 1;
      var newImp = new global::System.IntPtr[newSize > hint ? newSize : hint];
      CopyTo(newImp, 0);
      m_imp = newImp;
    }

    void System.Collections.ICollection.CopyTo(System.Array array, int index)
    {
      Array.Copy(m_imp, 0, array, index, m_count);
    }

    /// <summary>
    /// A value that is not a boxed IntPtr, null included, is stored as default(IntPtr); reads and
    /// writes both go through the bounds-checked typed indexer.
    /// </summary>
    object System.Collections.IList.this[int index] { get { return this[index]; } set { this[index] = value as global::System.IntPtr? ?? default(global::System.IntPtr); } }

    /// <summary>
    /// Scans only the live entries and returns the first equal position, or -1.
    /// </summary>
    public virtual int IndexOf(global::System.IntPtr value)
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

    public virtual void Insert(int index, global::System.IntPtr value)
    {
      if (index < 0 || index > m_count) throw new System.ArgumentOutOfRangeException("index");
      else
      {
        if (m_count == m_imp.Length) Grow(1);
        // Overlapping copy within the same array moves items index through Count - 1 one slot
        // right. Example: [a, b, c] with Insert(1, x) becomes [a, x, b, c].
        Array.Copy(m_imp, index, m_imp, index + 1, m_count - index);
        m_imp[index] = value;
        ++m_count;
      }
    }

    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool IsEqualTo(IntPtrCollection a, IntPtrCollection b, double tolerance)
    {
      // Two null collections are equal and one null is not; otherwise equal counts are required
      // and elements are compared exactly through the bounds-checked indexer.
      if ((a == null) != (b == null)) return false;
      if (a == null && b == null) return true;
      if (a.Count != b.Count) return false;
      int i = 0;
      if(i < a.Count)
      {
        do
        {
          global::System.IntPtr t1, t2;
          t1 = a[i];
          t2 = b[i];
          if (t1 != t2) return false;
          ++i;
        } while (i < a.Count);
      }
      return true;
    }

    [return : MarshalAs(UnmanagedType.U1)]
    internal static bool IsEqualTo(IntPtrCollection a, IntPtrCollection b)
    {
      if ((a == null) != (b == null)) return false;
      if (a == null && b == null) return true;
      if (a.Count != b.Count) return false;
      int i = 0;
      if(i < a.Count)
      {
        do
        {
          global::System.IntPtr t1, t2;
          t1 = a[i];
          t2 = b[i];
          if (t1 != t2) return false;
          ++i;
        } while (i < a.Count);
      }
      return true;
    }

    /// <summary>
    /// Only the first equal entry is removed, and an absent value is ignored.
    /// </summary>
    public virtual void Remove(global::System.IntPtr value)
    {
      int index = IndexOf(value);
      if (index >= 0) RemoveAt(index);
    }

    public virtual void RemoveAt(int index)
    {
      if (index < 0 || index >= m_count) throw new System.ArgumentOutOfRangeException("index");
      else
      {
        // Example: [a, x, b, c] with RemoveAt(1) copies b and c left, giving Count 3 and [a, b,
        // c].
        Array.Copy(m_imp, index + 1, m_imp, index, m_count - index - 1);
        --m_count;
      }
    }

    void SetCapacity(int value)
    {
      var newImp = new global::System.IntPtr[value];
      CopyTo(newImp, 0);
      m_imp = newImp;
    }

    /// <summary>
    /// Swaps in a new backing array and count at once, without copying.
    /// </summary>
    internal void SetInternalArray(global::System.IntPtr[] value, int count){ m_imp = value; m_count = count; }

    public virtual global::System.IntPtr[] ToArray()
    {
      var cnt = m_count;
      var result = new global::System.IntPtr[cnt];
      Array.Copy(m_imp, 0, result, 0, cnt);
      return result;
    }

    /// <summary>
    /// Reallocates to exactly Count slots, so Capacity becomes equal to Count.
    /// </summary>
    public virtual void TrimToSize()
    {
      var result = new global::System.IntPtr[m_count];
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
        // Setting the same capacity is a no-op, a value below Count throws, and any other value
        // reallocates and keeps the live entries.
        var cnt = m_count;
        if (value != m_imp.Length)
        {
          if (value < cnt) throw new System.ArgumentOutOfRangeException("value");
          else
          {
            var newImp = new global::System.IntPtr[value];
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
    
    public global::System.IntPtr this[int index]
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

    public virtual IntPtrCollectionEnumerator GetEnumerator()
    {
      return new IntPtrCollectionEnumerator(this);
    }

    /// <summary>
    /// Non-generic enumeration reaches the typed enumerator through this virtual method, so
    /// overriding it affects both paths.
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
