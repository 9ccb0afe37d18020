using System;

namespace Teigha.DatabaseServices
{
  public partial class BlockTableRecord
  {
    /// <summary>
    /// An enumerator over the ids of the entities the block holds.
    /// </summary>
    public unsafe BlockTableRecordEnumerator GetEnumerator()
    {
      // SkipDeleted is read once, here. Changing it later does not affect this enumerator.
      return new BlockTableRecordEnumerator(new IntPtr(Module1.NewOwnedIterator(GetImpObj(), "OdDbObjectIterator")), SkipDeleted);
    }

    private static void IncrementInsPtHandlerCount()
    {
      // The count is static and shared by every block table record.
      m_nInsPtCount++;
    }

    private static void DecrementInsPtHandlerCount()
    {
      m_nInsPtCount--;
    }
  }
}
