/*
 * Non-generic enumerators over three collection types, each holding its collection and a cursor
 * that starts at -1, before the first element. MoveNext increments and then compares with the
 * collection's current Count, so an empty collection ends at once. Reading Current before the
 * first MoveNext or after the end indexes with -1 or Count. The IntPtr enumerator has only the
 * untyped Current.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace Teigha.Geometry
{
  public sealed class Int32CollectionEnumerator : IEnumerator
  {
    private Int32Collection m_col;
    private int m_i;

    public Int32CollectionEnumerator(Int32Collection col)
    {
      m_col = col;
      m_i = -1;
    }
    /// <summary>
    /// The attribute marshals the bool result as a single byte when MoveNext is called through
    /// interop.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool MoveNext() => ++m_i < m_col.Count;
    public void Reset() => m_i = -1;
    public int Current => m_col[m_i];
    object IEnumerator.Current => m_col[m_i];
  }

  public sealed class UInt32CollectionEnumerator : IEnumerator
  {
    private UInt32Collection m_col;
    private int m_i;

    public UInt32CollectionEnumerator(UInt32Collection col)
    {
      m_col = col;
      m_i = -1;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool MoveNext() => ++m_i < m_col.Count;
    public void Reset() => m_i = -1;
    public uint Current => m_col[m_i];
    object IEnumerator.Current => m_col[m_i];
  }

  public sealed class IntPtrCollectionEnumerator : IEnumerator
  {
    private IntPtrCollection m_col;
    private int m_i;

    public IntPtrCollectionEnumerator(IntPtrCollection col)
    {
      m_col = col;
      m_i = -1;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public bool MoveNext() => ++m_i < m_col.Count;
    public void Reset() => m_i = -1;
    object IEnumerator.Current => m_col[m_i];
  }
}
