/*
 * Wraps a native array of underlay items. Count reads the item count of the native list, the
 * indexer wraps the item at an index, and an UnderlayItemEnumerator walks this collection.
 */
using System;
using System.Collections;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// The items (pages, sheets) of an underlay file (a native array of OdUnderlayItem objects).
  /// </summary>
  public sealed partial class UnderlayItemCollection : DisposableWrapper, IEnumerable
  {
    internal UnderlayItemCollection(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdUnderlayItemArray* GetImpObj()
    {
      return (OdUnderlayItemArray*)UnmanagedObject.ToPointer();
    }

    public unsafe int Count
    {
      get { return Module1.NativeList(GetImpObj()).Items.Count; }
    }

    public unsafe RXObject this[int index]
    {
      // Creates a new wrapper with autoDelete false on every read; the index is not checked here.
      get { return RXObject.Create(new IntPtr(Module1.UnderlayItemArrayItem(GetImpObj(), index)), false); }
    }

    public IEnumerator GetEnumerator()
    {
      return new UnderlayItemEnumerator(this);
    }
  }
}
