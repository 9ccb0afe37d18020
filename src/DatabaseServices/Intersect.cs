/*
 * Declares the enumeration of intersection kinds for database services.
 */
namespace Teigha.DatabaseServices
{
  public enum Intersect
  {
  }
}
