using System;
using System.Security.Permissions;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents a RegAppTable in a Teigha for .NET database.
  /// Unmanaged type - OdDbRegAppTable
  /// </summary>

  [Wrapper("AcDbRegAppTable")]
  public sealed class RegAppTable : SymbolTable
  {
    #region Constructor
    /// <summary>
    /// This adds nothing to SymbolTable, and because the constructor is internal, outside code
    /// cannot create instances directly.
    /// </summary>
    internal RegAppTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion
  }
}
