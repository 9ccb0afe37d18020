/*
 * Declares the DXF code enum, marked as wrapping native OdDxfCode::_Enum.
 */
namespace Teigha.DatabaseServices
{
  [Runtime.Wrapper("OdDxfCode::_Enum")]
  public enum DxfCode
  {
  }
}
