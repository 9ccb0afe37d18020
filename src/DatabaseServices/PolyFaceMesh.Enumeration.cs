using System;
using System.Collections;

namespace Teigha.DatabaseServices
{
  public partial class PolyFaceMesh
  {
    /// <summary>The ids of the mesh's vertices and face records, erased ones skipped.</summary>
    public unsafe IEnumerator GetEnumerator()
    {
      // The iterator class name must match the native name. The enumerator owns the iterator.
      return new SymbolTableEnumerator(new IntPtr(Module1.NewOwnedIterator(GetImpObj(), "OdDbObjectIterator")), true);
    }
  }
}
