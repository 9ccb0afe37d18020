/*
 * Lists three center mark kinds, implicitly numbered 0, 1 and 2.
 */
namespace Teigha.DatabaseServices
{
  public enum DimensionCenterMarkType
  {
    Mark,
    Line,
    None,
  }
}
