using System;

namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  [Flags]
  public enum CellClass {
    /// <summary>
    /// This is a flags enum. Label | Data is 3, and None (0) means neither class.
    /// </summary>
    None = 0,
    Label = 1,
    Data = 2,
  } // End enum CellClass
} // End Teigha.DatabaseServices
