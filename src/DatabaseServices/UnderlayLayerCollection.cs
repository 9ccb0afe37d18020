using System;
using System.Collections;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// The layers of an underlay (a native OdUnderlayLayer array); each item is a copy of the layer.
  /// </summary>
  public sealed partial class UnderlayLayerCollection : DisposableWrapper, IEnumerable
  {
    internal UnderlayLayerCollection(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdUnderlayLayerArray* GetImpObj()
    {
      return (OdUnderlayLayerArray*)UnmanagedObject.ToPointer();
    }

    public unsafe int Count
    {
      get { return Module1.NativeList(GetImpObj()).Items.Count; }
    }

    public unsafe UnderlayLayer this[int index]
    {
      get { return UnderlayLayer.CopyFromUnmanagedObject(new IntPtr(Module1.UnderlayLayerArrayItem(GetImpObj(), index))); }
    }

    public IEnumerator GetEnumerator()
    {
      return new UnderlayLayerEnumerator(this);
    }
  }
}
