using System;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents an Text Style Table object in an Teigha for .NET database
  /// Unmanaged type - OdDbTextStyleTable 
  /// </summary>

  [Wrapper("AcDbTextStyleTable")]
  public sealed class TextStyleTable : SymbolTable
  {
    #region Constructor
    /// <summary>
    /// This adds nothing to SymbolTable, and because the constructor is internal, outside code
    /// cannot create instances directly.
    /// </summary>
    internal TextStyleTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion
  }
}
