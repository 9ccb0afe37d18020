/*
 * Copies a native colour's RGBM value into a managed EntityColor.
 */
namespace Teigha.Colors
{
  public partial struct EntityColor
  {
    internal unsafe EntityColor(OdCmEntityColor* color)
    {
      m_RGBM = color->m_RGBM;
    }
  }
}
