/*
 * Returns an enumerator over a new native iterator, wrapped with autoDelete true.
 */
using System;

namespace Teigha.DatabaseServices
{
  public abstract partial class ObjectContextCollection
  {
    public unsafe ObjectContextCollectionEnumerator GetEnumerator()
    {
      return new ImpObjectContextCollectionEnumerator(new IntPtr(Module1.ObjectContextCollectionNewIterator(GetImpObj())), true);
    }
  }
}
