/*
 * MoveNext passes m_bBeforeFirst by reference so the native step can update it. Reset only sets
 * the flag back to true and leaves the native iterator untouched.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  public partial class ObjectContextCollectionEnumerator
  {
    public unsafe ObjectContext Current
    {
      get { return (ObjectContext)RXObject.Create(Module1.IteratorObjectId(GetImpObj()), false); }
    }

    public unsafe bool MoveNext()
    {
      return Module1.IteratorNext(GetImpObj(), ref m_bBeforeFirst, false);
    }

    public void Reset()
    {
      m_bBeforeFirst = true;
    }
  }
}
