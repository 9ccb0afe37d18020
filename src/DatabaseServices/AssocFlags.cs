namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  public enum AssocFlags {
    /// <summary>
    /// Each point takes its own bit, so points combine by OR. For example, FirstPoint | ThirdPoint
    /// is 5.
    /// </summary>
    FourthPoint = 8,

    ThirdPoint = 4,

    SecondPoint = 2,

    FirstPoint = 1

  } // End enum AssocFlags
} // End namespace Teigha.DatabaseServices
