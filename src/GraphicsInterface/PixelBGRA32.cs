/*
 * Holds one pixel as four bytes in blue, green, red, alpha order. It can be built from separate
 * channels or from a packed uint, and init resets it to opaque black. Each channel setter throws
 * whenever the new value differs from the stored one, so the channels stay fixed after
 * construction or init.
 */
using System;
using Teigha.Runtime;

namespace Teigha.GraphicsInterface
{
  [Wrapper("OdGiPixelBGRA32")]
  public struct PixelBGRA32
  {
    internal byte m_blue;
    internal byte m_green;
    internal byte m_red;
    internal byte m_alpha;

    public PixelBGRA32(byte blue, byte green, byte red, byte alpha)
    {
      m_blue = blue;
      m_green = green;
      m_red = red;
      m_alpha = alpha;
    }

    public PixelBGRA32(uint bgra)
    {
      // Blue comes from the highest byte and alpha from the lowest: 0x11223344 gives blue 0x11,
      // green 0x22, red 0x33 and alpha 0x44.
      m_blue = (byte)(bgra >> (3 * 8));
      m_green = (byte)(bgra >> (2 * 8));
      m_red = (byte)(bgra >> 1 * 8);
      m_alpha = (byte)bgra;
    }

    public void init()
    {
      m_blue = 0;
      m_green = 0;
      m_red = 0;
      // Alpha 255 with zero color channels makes an opaque black pixel.
      m_alpha = 255;
    }

    public byte Alpha
    {
      get
      {
        return m_alpha;
      }
      set
      {
        if (value != m_alpha)
        {
          throw new Teigha.Runtime.Exception();
        }
      }
    }

    public byte Blue
    {
      get
      {
        return m_blue;
      }
      set
      {
        if (value != m_blue)
        {
          throw new Teigha.Runtime.Exception();
        }
      }
    }

    public byte Green
    {
      get
      {
        return m_green;
      }
      set
      {
        if (value != m_green)
        {
          throw new Teigha.Runtime.Exception();
        }
      }
    }

    public byte Red
    {
      get
      {
        return m_red;
      }
      set
      {
        if (value != m_red)
        {
          throw new Teigha.Runtime.Exception();
        }
      }
    }
  }
}
