namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public enum CellStates {
    /// <summary>
    /// Content states use bits 0–3 and format states use bits 4–6. All states set gives 127.
    /// </summary>
    None = 0,
    FormatModifiedAfterUpdate = 64,
    FormatReadOnly = 32,
    FormatLocked = 16,
    ContentModifiedAfterUpdate = 8,
    Linked = 4,
    ContentReadOnly = 2,
    ContentLocked = 1,
  } // End enum CellStates
} // End Teigha.DatabaseServices
