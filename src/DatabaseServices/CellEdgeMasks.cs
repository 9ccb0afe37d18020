namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public enum CellEdgeMasks {
    /// <summary>
    /// One bit per edge. All four edges together give 15.
    /// </summary>
    LeftMask = 8,
    BottomMask = 4,
    RightMask = 2,
    TopMask = 1
  } // End enum CellEdgeMasks
} // End Teigha.DatabaseServices
