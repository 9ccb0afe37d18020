/*
 * Wraps a native raster image and offers a chain of Convert overloads. Each overload fills in one
 * more default and forwards to the next longer one, until the eight-argument form is reached.
 * GIRasterImageDesc is a subclass over the same pointer that only retypes it to its own native
 * type.
 */
using System;
using Teigha.Runtime;
using Teigha.Geometry;
using System.Drawing;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiRasterImage")]
  public partial class GIRasterImage : RXObject
  {
    internal unsafe OdGiRasterImage* GetImpObj()
    {
      return (OdGiRasterImage*)UnmanagedObject.ToPointer();
    }

    protected internal GIRasterImage(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }

    public GIRasterImage Convert(bool convertPaletteToRGB)
    {
      // Brightness defaults to 50.0.
      return Convert(convertPaletteToRGB, 50.0);
    }

    public GIRasterImage Convert(bool convertPaletteToRGB, double brightness)
    {
      // Contrast defaults to 50.0.
      return Convert(convertPaletteToRGB, brightness, 50.0);
    }

    public GIRasterImage Convert(bool convertPaletteToRGB, double brightness,
                                                             double contrast)
    {
      // Fade defaults to 0.0.
      return Convert(convertPaletteToRGB, brightness, contrast, 0.0);
    }

    public GIRasterImage Convert(bool convertPaletteToRGB, double brightness,
                                                  double contrast, double fade)
    {
      // The default background has all four ARGB components at zero, which is fully transparent
      // black.
      Color backgroundColor = Color.FromArgb(0, 0, 0, 0);
      return Convert(convertPaletteToRGB, brightness, contrast, fade,
                                                               backgroundColor);
    }

    public GIRasterImage Convert(bool convertPaletteToRGB, double brightness,
                    double contrast, double fade, Color backgroundColor)
    {
      // Neither axis is flipped by default.
      return Convert(convertPaletteToRGB, brightness, contrast, fade,
                                                  backgroundColor, false, false);
    }

    public GIRasterImage Convert(bool convertPaletteToRGB, double brightness,
                double contrast, double fade, Color backgroundColor,
                                        bool flipX, bool flipY)
    {
      // The final argument is passed as false.
      return Convert(convertPaletteToRGB, brightness, contrast, fade,
                                          backgroundColor, flipX, flipY, false);
    }
  }

  public class GIRasterImageDesc : GIRasterImage
  {
    internal unsafe OdGiRasterImageDesc* GetImpObj()
    {
      return (OdGiRasterImageDesc*)UnmanagedObject.ToPointer();
    }

    protected internal GIRasterImageDesc(System.IntPtr unmanagedPointer, bool autoDelete)
      : base(unmanagedPointer, autoDelete)
    {
    }
  }
}
