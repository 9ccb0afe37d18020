/*
 * Geometry enums for external entity kinds, knot parameterization, offset extension and
 * surface-surface intersection results.
 */
namespace Teigha.Geometry
{
  public enum ExternalEntityKind
  {
    AcisEntity = 0,
    Ge3dCurveEntity = 1,
    Ge3dSurfaceEntity = 2,
    /// <summary>
    /// Undefined is 3, not 0; the default value is AcisEntity.
    /// </summary>
    ExternalEntityUndefined = 3
  }

  [Runtime.WrapperAttribute("OdGe::SubentType")]
  public enum KnotParameterizationEnum
  {
    Chord = 0,
    SqrtChord = 1,
    Uniform = 2,
    /// <summary>
    /// Values 3 to 14 have no member, so CustomParameterization is 15, not 3.
    /// </summary>
    CustomParameterization = 15
  }

  public enum OffsetCurveExtensionType
  {
    Fillet = 0,
    Chamfer = 1,
    Extend = 2
  }

  [Runtime.WrapperAttribute("OdGe::ssiConfig")]
  public enum SurfaceSurfaceIntersectorConfiguration
  {
    Unknown = 0,
    Out = 1,
    In = 2,
    Coincident = 3
  }

  [Runtime.WrapperAttribute("OdGe::ssiType")]
  public enum SurfaceSurfaceIntersectorType
  {
    Transverse = 0,
    Tangent = 1,
    AntiTangent = 2
  }
}
