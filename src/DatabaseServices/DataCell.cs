using System;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// A cell of data (Teigha.NET native object - OdDbDataCell); the wrapper owns its native copy.
  /// </summary>
  [Wrapper("OdDbDataCell")]
  public sealed partial class DataCell : DisposableWrapper
  {
    internal DataCell(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdDbDataCell* GetImpObj()
    {
      return (OdDbDataCell*)UnmanagedObject.ToPointer();
    }

    internal static unsafe DataCell CopyFromUnmanagedObject(IntPtr unmanagedPointer)
    {
      return new DataCell(new IntPtr(Module1.DataCellCopy((OdDbDataCell*)unmanagedPointer)), true);
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.OdRxObjectRelease((OdRxObject*)GetImpObj());
    }
  }
}
