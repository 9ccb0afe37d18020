/*
 * Wraps a native data cell array. Count asks the native array for its length on every read, and
 * enumeration goes through a DataCellCollectionEnumerator built over this wrapper. Create is the
 * public way to wrap an existing native array, and it passes autoDelete through unchanged.
 */
using System;
using System.Collections;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// A native array of data cells (OdDbDataCellArray); enumerating it gives a copy of each cell.
  /// </summary>
  [Wrapper("OdDbDataCellArray")]
  public sealed partial class DataCellCollection : DisposableWrapper, IEnumerable
  {
    internal DataCellCollection(IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public static DataCellCollection Create(IntPtr unmanagedPointer, bool autoDelete)
    {
      return new DataCellCollection(unmanagedPointer, autoDelete);
    }

    internal unsafe OdDbDataCellArray* GetImpObj()
    {
      return (OdDbDataCellArray*)UnmanagedObject.ToPointer();
    }

    public unsafe int Count
    {
      get { return Module1.DataCellArrayLength(GetImpObj()); }
    }

    public IEnumerator GetEnumerator()
    {
      return new DataCellCollectionEnumerator(this);
    }
  }
}
