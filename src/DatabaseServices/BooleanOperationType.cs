namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public enum BooleanOperationType {
    /// <summary>
    /// BoolUnite is zero, so the default value of this type selects union.
    /// </summary>
    BoolSubtract = 2,
    BoolIntersect = 1,
    BoolUnite = 0,
  } // End enum BooleanOperationType
} // End namespace Teigha.DatabaseServices
