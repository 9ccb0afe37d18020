using System.Drawing;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  public partial class GIRasterImage
  {
    /// <summary>
    /// A converted copy of this image: brightness and contrast (50 leaves them), faded towards the background
    /// colour by fade percent, mirrored, and with the colours inverted when asked.
    /// </summary>
    public unsafe GIRasterImage Convert(bool convertPaletteToRGB, double brightness, double contrast, double fade,
                                        Color backgroundColor, bool flipX, bool flipY, bool invertColors)
    {
      // ToArgb puts alpha in the high byte, so opaque red gives 0xFFFF0000; the cast to uint keeps
      // the bits.
      OdGiRasterImage* image = Module1.RasterImageConvert(GetImpObj(), convertPaletteToRGB, brightness, contrast, fade,
                                                          (uint)backgroundColor.ToArgb(), flipX, flipY, invertColors);
      // Wrapped with autoDelete true, so this wrapper owns the returned native image.
      return (GIRasterImage)RXObject.Create(new System.IntPtr(image), true);
    }
  }
}
