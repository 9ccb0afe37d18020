/*
 * Interop members for several wrappers. The symbol table and block table record enumerators walk a
 * native iterator, the hyperlink collection and the text modes forward to native calls, and the
 * services start and stop the native library. Each enumerator keeps a before-first flag that
 * IteratorNext updates by reference, so Reset only raises the flag and leaves the restart to the
 * next MoveNext. HyperLinkCollection builds Add, Clear and IndexOf out of Count, Insert, RemoveAt
 * and the indexer.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  public partial class SymbolTableEnumerator
  {
    /// <summary>
    /// The iterator is handed over with autoDelete true; DeleteUnmanagedObject releases it.
    /// </summary>
    internal SymbolTableEnumerator(IntPtr iterator, bool skipDeleted)
      : base(iterator, true)
    {
      m_bBeforeFirst = true;
      m_bSkipDeleted = skipDeleted;
    }

    public unsafe ObjectId Current
    {
      get { return new ObjectId(Module1.IteratorObjectId(GetImpObj())); }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool MoveNext()
    {
      return Module1.IteratorNext(GetImpObj(), ref m_bBeforeFirst, m_bSkipDeleted);
    }

    public void Reset()
    {
      m_bBeforeFirst = true;
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.OdRxObjectRelease((OdRxObject*)GetImpObj());
    }
  }

  public abstract partial class SymbolTable
  {
    public unsafe SymbolTableEnumerator GetEnumerator()
    {
      // The table's SkipDeleted setting decides whether erased records are passed over.
      return new SymbolTableEnumerator(new IntPtr(Module1.NewOwnedIterator(GetImpObj(), "OdDbSymbolTableIterator")), SkipDeleted);
    }
  }

  public sealed partial class BlockTableRecordEnumerator
  {
    public unsafe ObjectId Current
    {
      get { return new ObjectId(Module1.IteratorObjectId(GetImpObj())); }
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool MoveNext()
    {
      return Module1.IteratorNext(GetImpObj(), ref m_bBeforeFirst, m_bSkipDeleted);
    }

    public void Reset()
    {
      m_bBeforeFirst = true;
    }
  }

  public sealed partial class HyperLinkCollection
  {
    public unsafe int Count
    {
      get { return Module1.HyperlinkCollectionCount(GetImpObj()); }
    }

    /// <summary>
    /// Appends by inserting at Count and returns the new last index: with two links the new one
    /// goes to index 2, Count becomes 3, and 2 is returned.
    /// </summary>
    public int Add(HyperLink value)
    {
      Insert(Count, value);
      return Count - 1;
    }

    /// <summary>
    /// Removes from the end, so each RemoveAt index stays in range as Count shrinks.
    /// </summary>
    public void Clear()
    {
      while (Count > 0)
        RemoveAt(Count - 1);
    }

    /// <summary>
    /// Compares item by item with Equals and returns the first match, or -1 when none matches;
    /// Count is read again on each pass.
    /// </summary>
    public int IndexOf(HyperLink value)
    {
      for (int i = 0; i < Count; i++)
        if (this[i].Equals(value))
          return i;
      return -1;
    }

    public unsafe void Insert(int index, HyperLink value)
    {
      Module1.HyperlinkCollectionInsertAt(GetImpObj(), index, value.GetImpObj());
    }

    /// <summary>
    /// The range is checked against Count before the native call, so -1 or Count throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public unsafe void RemoveAt(int index)
    {
      if (index < 0 || index >= Count)
        throw new ArgumentOutOfRangeException("index");
      Module1.HyperlinkCollectionRemoveAt(GetImpObj(), index);
    }
  }

  public partial class DBText
  {
    public unsafe TextHorizontalMode HorizontalMode
    {
      // Both modes share one native getter and setter, chosen by the property name passed as a
      // string.
      get { return (TextHorizontalMode)Module1.TextGetMode(GetImpObj(), "HorizontalMode"); }
      set { Module1.TextSetMode(GetImpObj(), "HorizontalMode", (int)value); }
    }

    public unsafe TextVerticalMode VerticalMode
    {
      get { return (TextVerticalMode)Module1.TextGetMode(GetImpObj(), "VerticalMode"); }
      set { Module1.TextSetMode(GetImpObj(), "VerticalMode", (int)value); }
    }
  }
}

namespace Teigha.Runtime
{
  public partial class Services
  {
    private void Init()
    {
      Module1.odInitialize();
    }

    private void UnInit()
    {
      Module1.odUninitialize();
    }
  }
}
