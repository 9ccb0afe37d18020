namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public enum CellAlignment {
    /// <summary>
    /// Values 1–9 run row by row from TopLeft. No member is zero.
    /// </summary>
    BottomRight = 9,
    BottomLeft = 7,
    BottomCenter = 8,
    MiddleRight = 6,
    MiddleCenter = 5,
    MiddleLeft = 4,
    TopRight = 3,
    TopCenter = 2,
    TopLeft = 1,
  } // End enum CellAlignment
} // End Teigha.DatabaseServices
