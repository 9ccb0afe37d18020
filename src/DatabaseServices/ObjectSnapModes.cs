/*
 * Names ten object snap modes, numbered 1 through 10, with no member valued zero.
 */
namespace Teigha.DatabaseServices
{
  public enum ObjectSnapModes
  {
    ModeEnd = 1,
    ModeMid = 2,
    ModeCenter = 3,
    ModeNode = 4,
    ModeQuad = 5,
    ModeIntersection = 6,
    ModeIns = 7,
    ModePerpendicular = 8,
    ModeTangent = 9,
    ModeNear = 10,
  }
}
