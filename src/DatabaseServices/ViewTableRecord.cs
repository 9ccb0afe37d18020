using System;
using System.Security.Permissions;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents view table record in a Teigha for .NET database
  /// Unmanaged type - OdDbViewTableRecord
  /// </summary>

  [Wrapper("AcDbViewTableRecord")]
  public class ViewTableRecord : AbstractViewTableRecord
  {
    #region Constructor
    /// <summary>
    /// Unchecked cast of the wrapped pointer; it is valid only if this wrapper was created over a
    /// native OdDbViewTableRecord, and nothing here verifies that.
    /// </summary>
    internal unsafe OdDbViewTableRecord *GetImpObj()
    {
      return (OdDbViewTableRecord *)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Constructs a new instance of this class given a pointer to an
    /// unmanaged ObjectDb object
    /// </summary>
    /// <param name="unmanagedPointer">
    /// The unmanaged ObjectDb object pointer</param>
    /// <param name="autoDelete">
    /// Flag that, if true, causes the managed object
    /// to be deleted when the managed object is Disposed</param>
    protected internal ViewTableRecord(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {}
    #endregion
  }
}
