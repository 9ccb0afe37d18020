/*
 * Wraps native index update data, always passing false as the base's autoDelete flag rather than
 * taking it from the caller.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices.Filters
{
  [Teigha.Runtime.Wrapper("AcDbIndexUpdateData")]
  public sealed class IndexUpdateData :
    Teigha.Runtime.DisposableWrapper
  {
    internal IndexUpdateData(System.IntPtr unmanagedPointer)
      : base(unmanagedPointer, false)
    {
    }

    internal unsafe OdDbIndexUpdateData* GetImpObj()
    {
      return (OdDbIndexUpdateData*)UnmanagedObject.ToPointer();
    }
  }
}
