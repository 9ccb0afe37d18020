/*
 * Declares the enumeration of flags for getting grip points.
 */
namespace Teigha.DatabaseServices
{
  public enum GetGripPointsFlags
  {
  }
}
