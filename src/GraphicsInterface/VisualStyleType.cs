/*
 * Declares an enumeration of visual style types that has no members.
 */
namespace Teigha.GraphicsInterface
{
  public enum VisualStyleType
  {
  }
}
