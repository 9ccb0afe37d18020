/*
 * Maps the native multileader segment-angle type to managed values, from DegreesAny at zero to
 * DegreesHorz at twelve.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices {
  [Wrapper("OdDbMLeaderStyle::SegmentAngleType")]
  public enum AngleConstraint {
    DegreesHorz = 12,

    Degrees090 = 6,

    Degrees060 = 4,

    Degrees045 = 3,

    Degrees030 = 2,
    
    Degrees015 = 1,
    
    DegreesAny = 0,

  } // End enum AngleConstraint

} // End namespace Teigha.DatabaseServices
