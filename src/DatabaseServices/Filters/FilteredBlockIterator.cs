/*
 * Holds a native filtered block iterator behind a disposable wrapper: the constructor hands the
 * pointer and ownership flag to the base, and GetImpObj casts the stored handle back to the native
 * type.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices.Filters
{
  [Teigha.Runtime.Wrapper("AcDbFilteredBlockIterator")]
  public sealed class FilteredBlockIterator :
    Teigha.Runtime.DisposableWrapper
  {
    internal FilteredBlockIterator(System.IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    internal unsafe OdDbFilteredBlockIterator* GetImpObj()
    {
      return (OdDbFilteredBlockIterator*)UnmanagedObject.ToPointer();
    }
  }
}
