namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public enum CellContentTypes {
    /// <summary>
    /// 
    /// </summary>
    Unknown = 0,
    /// <summary>
    /// 
    /// </summary>
    Value = 1,
    /// <summary>
    /// 
    /// </summary>
    Field = 2,
    /// <summary>
    /// 
    /// </summary>
    Block = 4,
  } // End enum CellContentTypes
} // End Teigha.DatabaseServices
