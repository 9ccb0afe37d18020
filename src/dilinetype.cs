/*
 * Linetype shape kinds numbered 1 and 2; a zero value names neither.
 */
namespace Teigha.DatabaseServices
{
  public enum LinetypeShapeType
  {
    kTextShape = 1,
    kShapeShape = 2
  }
}
