using System;
using System.Security.Permissions;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents a view table in a Teigha for .NET database
  /// Unmanaged type - OdDbViewTable
  /// </summary>

  [Wrapper("AcDbViewTable")]
  public class ViewTable : SymbolTable
  {
    #region Constructor
    /// <summary>
    /// The class is not sealed, but the internal constructor limits subclasses to this assembly.
    /// </summary>
    internal ViewTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion

  }
}
