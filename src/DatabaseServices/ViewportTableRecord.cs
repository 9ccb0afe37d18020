using System;

using Teigha.Runtime;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents a viewport table record in a Teigha for .NET database
  /// Unmanaged type - OdDbViewportTableRecord
  /// </summary>

  [Wrapper("AcDbViewportTableRecord")]
  public class ViewportTableRecord : AbstractViewTableRecord
  {
    #region Constructor
    /// <summary>
    /// The cast has no type check; it relies on the wrapped pointer being an unmanaged viewport
    /// table record, and a pointer of any other type gives undefined behaviour.
    /// </summary>
    internal unsafe OdDbViewportTableRecord *GetImpObj()
    {
      return (OdDbViewportTableRecord *)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Constructs a new instance of this class given a pointer to an
    /// unmanaged ObjectDb object
    /// </summary>
    /// <param name="obj">
    /// The unmanaged ObjectDb object pointer</param>
    /// <param name="autoDelete">
    /// Flag that, if true, causes the managed object
    /// to be deleted when the managed object is Disposed</param>
    protected internal ViewportTableRecord(IntPtr obj, bool autoDelete) : base(obj, autoDelete)
    {
    }
    #endregion
  }
}
