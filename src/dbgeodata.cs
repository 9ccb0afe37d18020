/*
 * Lists scale estimation methods and coordinate types for geodata.
 */
namespace Teigha.DatabaseServices
{
  public enum ScaleEstimationMethod
  {
    /// <summary>
    /// Numbering starts at 1, so default(ScaleEstimationMethod) is 0 and matches no member.
    /// </summary>
    ScaleEstMethodUnity = 1,
    ScaleEstMethodUserDefined = 2,
    ScaleEstMethodReferencePoint = 3,
    ScaleEstMethodPrismoidal = 4
  }

  public enum TypeOfCoordinates
  {
    CoordinateTypeUnknown = 0,
    CoordinateTypeLocal = 1,
    CoordinateTypeGrid = 2,
    CoordinateTypeGeographic = 3
  }
}
