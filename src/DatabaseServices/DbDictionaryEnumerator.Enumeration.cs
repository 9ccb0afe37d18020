using System;

namespace Teigha.DatabaseServices
{
  public partial class DbDictionaryEnumerator
  {
    public unsafe bool MoveNext()
    {
      // The before-first flag goes by reference so the native step can update it between calls.
      return Module1.IteratorNext(GetImpObj(), ref m_bBeforeFirst, m_bSkipDeleted);
    }

    /// <summary>
    /// The key of the entry at the current position
    /// </summary>
    public unsafe string Key
    {
      get { return Module1.DictionaryIteratorKey(GetImpObj()); }
    }

    /// <summary>
    /// The id of the object at the current position
    /// </summary>
    public unsafe ObjectId Value
    {
      // Each read builds a new ObjectId from the native id.
      get { return new ObjectId(Module1.IteratorObjectId(GetImpObj())); }
    }
  }
}
