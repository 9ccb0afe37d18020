/*
 * Exposes the packed 32-bit color value as a signed integer through TrueColor, without conversion.
 */
namespace Teigha.Colors
{
  using Teigha.Runtime;
  using Teigha.DatabaseServices;

  [Wrapper("OdCmEntityColor")]
  public partial struct EntityColor
  {
    internal uint m_RGBM;
    public int TrueColor
    {
      get
      {
        return (int)m_RGBM;
      }
    }
  }
}
