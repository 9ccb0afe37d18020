/*
 * Declares the line type enumeration in the database services namespace.
 */
namespace Teigha.DatabaseServices
{
  public enum LineType
  {
  }
}
