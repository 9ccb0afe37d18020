/*
 * Declares the enum for units of dynamic block reference properties.
 */
namespace Teigha.DatabaseServices
{
  public enum DynamicBlockReferencePropertyUnitsType
  {
  }
}
