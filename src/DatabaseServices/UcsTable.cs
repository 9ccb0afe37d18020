using System;

using Teigha.Runtime;
using Teigha.Geometry;
using Teigha.Core;

namespace Teigha.DatabaseServices
{
  /// <summary>
  /// Represents a UcsTable in a Teigha for .NET database.
  /// Unmanaged type - AcDbUcsTable
  /// </summary>
  
  [Wrapper("AcDbUcsTable")]
  public class UcsTable : SymbolTable
  {
    #region Constructor
    /// <summary>
    /// The class is not sealed, but the internal constructor keeps any subclasses inside this
    /// assembly.
    /// </summary>
    internal UcsTable(IntPtr unmanagedPointer, bool autoDelete) : base(unmanagedPointer, autoDelete)
    {
    }
    #endregion
  }
}
