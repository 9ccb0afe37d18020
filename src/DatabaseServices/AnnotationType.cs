using Teigha.Runtime;

namespace Teigha.DatabaseServices {
  /// <summary>
  /// 
  /// </summary>
  [Wrapper("OdDbLeader::AnnoType")]
  public enum AnnotationType {
    /// <summary>
    /// Declaration order differs from numeric order. Only the explicit values matter when crossing
    /// to native code.
    /// </summary>
    MText = 0,

    NoAnnotation = 3,

    BlockRef = 2,

    FeatureControlFrame = 1,

  } // End enum AnnotationType
} // End namespace Teigha.DatabaseServices
