/*
 * Wraps the native linetype table as a sealed symbol table type that adds only a constructor.
 */
using System;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Linetype Table
  /// Unmanaged type - OdDbLinetypeTable
  /// </summary>

  [Wrapper("AcDbLinetypeTable")]
  public sealed class LinetypeTable : SymbolTable
  {
    #region Constructor
    /// <summary>
    /// Passes the native pointer and autoDelete flag unchanged to SymbolTable.
    /// </summary>
    internal LinetypeTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion
  }
}
