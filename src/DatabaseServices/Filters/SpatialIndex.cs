/*
 * Specialises the index wrapper for spatial indexes, adding only a constructor that forwards
 * pointer and ownership flag.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices.Filters
{
  [Teigha.Runtime.Wrapper("AcDbSpatialIndex")]
  public class SpatialIndex :
    Teigha.DatabaseServices.Filters.Index
  {
    protected internal SpatialIndex(System.IntPtr unmanagedPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
