using Teigha.Runtime;

namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  [Wrapper("OdDbBlockTableRecord::BlockScaling")]
  public enum BlockScaling {
    /// <summary>
    /// Any is zero, so a default-initialized value allows any scaling.
    /// </summary>
    Uniform = 1,

    Any = 0,

  } // End enum BlockScaling
} // End namespace Teigha.DatabaseServices
