/*
 * Declares the fill style enumeration in the database services namespace.
 */
namespace Teigha.DatabaseServices
{
  public enum FillStyle
  {
  }
}
