using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// A chain of typed values (group codes and values) that a filer reads or writes in one piece.
  /// </summary>
  [Wrapper("OdResBuf")]
  public sealed partial class ResultBuffer : DisposableWrapper
  {
    internal ResultBuffer(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdResBuf* GetImpObj()
    {
      return (OdResBuf*)UnmanagedObject.ToPointer();
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.OdRxObjectRelease((OdRxObject*)UnmanagedObject);
    }
  }
}
