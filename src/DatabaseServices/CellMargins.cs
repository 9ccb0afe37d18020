namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public enum CellMargins {
    /// <summary>
    /// One bit per side. Left is 2 and Right is 8 here, the reverse of CellEdgeMasks.
    /// </summary>
    Right = 8,
    Bottom = 4,
    Left = 2,
    Top = 1
  } // End enum CellMargins
} // End Teigha.DatabaseServices
