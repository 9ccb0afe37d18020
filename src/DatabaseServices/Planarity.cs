/*
 * An enumeration tied by its wrapper attribute to the native OdDb::Planarity type.
 */
namespace Teigha.DatabaseServices
{
  [Runtime.WrapperAttribute("OdDb::Planarity")]
  public enum Planarity
  {
  }
}
