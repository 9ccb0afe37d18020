namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public enum CellOption {
    None = 0,
    InheritCellFormat = 1,
  } // End enum CellOption

} // End Teigha.DatabaseServices
