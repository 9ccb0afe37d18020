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
      return mapper == null ? null : new Mapper(new IntPtr(mapper), false);
    }
  }
}
