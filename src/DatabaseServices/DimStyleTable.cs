/*
 * Wraps the native dimension style table as a sealed symbol table type that adds only a
 * constructor.
 */
using System;
using System.Security.Permissions;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Dimension Style Table
  /// Unmanaged type - AcDbDimStyleTable
  /// </summary>

  [Wrapper("AcDbDimStyleTable")]
  public sealed class DimStyleTable : SymbolTable
  {
    #region Constructor
    /// <summary>
    /// Internal, so only this assembly creates it; both arguments go unchanged to SymbolTable.
    /// </summary>
    internal DimStyleTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion   
  }
}
