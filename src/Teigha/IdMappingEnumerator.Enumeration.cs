/*
 * Enumerates the id pairs of a native id mapping. MoveNext hands the before-first flag to the
 * native step by reference, Reset sets it back to true, and Current reinterprets the native pair
 * as an IdPair.
 */
using System;

namespace Teigha.DatabaseServices
{
  sealed partial class IdMappingEnumerator
  {
    public unsafe bool MoveNext()
    {
      return Module1.IdMappingIterNext(GetImpObj(), ref m_bBeforeFirst);
    }

    public void Reset()
    {
      m_bBeforeFirst = true;
    }

    public unsafe object Current
    {
      get
      {
        OdDbIdPair pair;
        Module1.IdMappingIterPair(GetImpObj(), &pair);
        return *(IdPair*)&pair;
      }
    }
  }
}
