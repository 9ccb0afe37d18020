/*
 * Declares the enumeration of line end styles for database services.
 */
namespace Teigha.DatabaseServices
{
  public enum LineEndStyle
  {
  }
}
