using System;

namespace Teigha.DatabaseServices
{
  public sealed partial class IdMapping : Teigha.Runtime.RXObject
  {
    /// <summary>
    /// An enumerator over the id pairs of the mapping.
    /// </summary>
    public unsafe System.Collections.IEnumerator GetEnumerator()
    {
      // Each call makes a new native iterator, owned and freed by the enumerator.
      return new IdMappingEnumerator(new IntPtr(Module1.IdMappingNewIterator(GetImpObj())), true);
    }
  }
}
