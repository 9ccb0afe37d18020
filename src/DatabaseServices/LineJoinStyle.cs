/*
 * Declares the enumeration of line join styles for database services.
 */
namespace Teigha.DatabaseServices
{
  public enum LineJoinStyle
  {
  }
}
