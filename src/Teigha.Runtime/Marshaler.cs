using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Teigha.Runtime
{
  internal static class Marshaler
  {
    /// <summary>
    /// Copies a bitmap into a native BITMAPINFO (a 40-byte header, then 32-bit BGRA rows bottom-up)
    /// allocated with AllocHGlobal; the caller frees it.
    /// </summary>
    internal static unsafe IntPtr BitmapToBitmapInfo(Bitmap bitmap, out int size)
    {
      int width = bitmap.Width, height = bitmap.Height, stride = width * 4;
      size = 40 + stride * height;
      IntPtr info = Marshal.AllocHGlobal(size);
      var header = (int*)info;
      header[0] = 40;
      header[1] = width;
      header[2] = height;
      header[3] = 1 | (32 << 16);
      header[4] = 0;
      header[5] = stride * height;
      header[6] = header[7] = header[8] = header[9] = 0;
      BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
      try
      {
        for (int row = 0; row < height; row++)
          Buffer.MemoryCopy((byte*)data.Scan0 + (height - 1 - row) * data.Stride, (byte*)info + 40 + row * stride, stride, stride);
      }
      finally
      {
        bitmap.UnlockBits(data);
      }
      return info;
    }
  }
}
