using System;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  /// <summary>
  /// How a material is mapped onto geometry (a native OdGiMapper, owned by the object it is part of).
  /// </summary>
  [Wrapper("OdGiMapper")]
  public sealed partial class Mapper : DisposableWrapper
  {
    internal Mapper(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdGiMapper* GetImpObj()
    {
      return (OdGiMapper*)UnmanagedObject.ToPointer();
    }

    internal static unsafe Mapper Create(OdGiMapper* mapper)
    {
      // A null native pointer maps to null. Any other pointer gives a wrapper that borrows the
      // mapper and does not free it.
      return mapper == null ? null : new Mapper(new IntPtr(mapper), false);
    }

    /// <summary>A mapper of its own: a copy of the native one.</summary>
    internal static unsafe Mapper CreateCopy(OdGiMapper* mapper)
    {
      // Allocates one OdGiMapper-sized block and fills it by struct assignment. The copy is owned
      // (autoDelete is true).
      var copy = (OdGiMapper*)Teigha.Core.Utility.Allocate(sizeof(OdGiMapper), 1);
      *copy = *mapper;
      return new Mapper(new IntPtr(copy), true);
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      // Pairs with the Utility.Allocate call in CreateCopy.
      Teigha.Core.Utility.Free(GetImpObj());
    }
  }
}
