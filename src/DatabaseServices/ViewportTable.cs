using System;
using System.Security.Permissions;

using Teigha.Core;
using Teigha.Runtime;
using Teigha.Geometry;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents a viewport table in a Teigha for .NET database
  /// Unmanaged type - OdDbViewportTable
  /// </summary>
  
  [Wrapper("AcDbViewportTable")]
  public class ViewportTable : SymbolTable
  {
    #region Constructor
    /// <summary>
    /// Constructs a new instance of this class given a pointer to an unmanaged ObjectDb object
    /// </summary>
    /// <param name="unmanagedPointer">
    /// The unmanaged ObjectDb object pointer</param>
    /// <param name="autoDelete">
    /// Flag that, if true, causes the managed object
    /// to be deleted when the managed object is Disposed</param>
    protected internal ViewportTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion
  }
}
