/*
 * Reads and sets whether a raster image is drawn transparent, through a native call on each
 * access.
 */
namespace Teigha.DatabaseServices
{
  public partial class RasterImage
  {
    public unsafe bool ImageTransparency
    {
      get { return Module1.RasterImageIsTransparent(GetImpObj()); }
      set { Module1.RasterImageSetTransparent(GetImpObj(), value); }
    }
  }
}
