namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public enum CellContentLayout {
    /// <summary>
    /// The values are powers of two with no zero member, so the default value matches no named
    /// layout.
    /// </summary>
    StackedVertical = 4,
    StackedHorizontal = 2,
    Flow = 1
  } // End enum CellContentLayout
} // End Teigha.DatabaseServices
