/*
 * Builds the block record enumerator over a native iterator that it owns, starting before the
 * first entity, and releases that iterator when the enumerator is deleted.
 */
using System;

namespace Teigha.DatabaseServices
{
  public sealed partial class BlockTableRecordEnumerator
  {
    internal BlockTableRecordEnumerator(IntPtr iterator, bool skipDeleted)
      : base(iterator, true)
    {
      m_bBeforeFirst = true;
      m_bSkipDeleted = skipDeleted;
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.OdRxObjectRelease((OdRxObject*)GetImpObj());
    }
  }
}
