/*
 * Declares the enumeration of flags for moving grip points.
 */
namespace Teigha.DatabaseServices
{
  public enum MoveGripPointsFlags
  {
  }
}
