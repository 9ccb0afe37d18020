/*
 * Gives a colour wrapper read access to its native colour's book name, colour name and RGBM value.
 * It also clones, compares, formats and deletes that native colour. The colour method is the top
 * byte of RGBM, and ToString picks its text by that method. CompareTo orders colours by RGBM
 * first, then by the two names.
 */
using System;
using System.Globalization;

namespace Teigha.Colors
{
  public sealed partial class Color
  {
    public unsafe string BookName
    {
      get { return Module1.OdStringGet(&GetImpObj()->m_bookName); }
    }

    public unsafe string ColorName
    {
      get { return Module1.OdStringGet(&GetImpObj()->m_colorName); }
    }

    public unsafe EntityColor EntityColor
    {
      get { return new EntityColor(&GetImpObj()->m_color); }
    }

    private ColorMethod Method
    {
      // Shifts off the low 24 bits, so only the top byte of RGBM picks the method; a value of
      // 0xC2FF8000 gives 0xC2.
      get { return (ColorMethod)(EntityColor.m_RGBM >> 24); }
    }

    public unsafe Color Clone()
    {
      // The native colour is copied, and the new wrapper is created with autoDelete true, so it
      // owns and deletes its own copy.
      return new Color(new IntPtr(Module1.CmColorCopy(GetImpObj())), true);
    }

    /// <summary>Orders colours by their RGBM value, then by book name and colour name.</summary>
    public int CompareTo(object obj)
    {
      var other = obj as Color;
      if (other == null)
        throw new ArgumentException("The object is not a Color.", nameof(obj));
      // The names are compared only when the RGBM values are equal, and they are compared
      // ordinally, so the order does not depend on culture.
      int result = EntityColor.m_RGBM.CompareTo(other.EntityColor.m_RGBM);
      if (result == 0)
        result = string.CompareOrdinal(BookName, other.BookName);
      if (result == 0)
        result = string.CompareOrdinal(ColorName, other.ColorName);
      return result;
    }

    /// <summary>"book$name" for a named colour, else BYLAYER, BYBLOCK, "r,g,b" or the colour index.</summary>
    public string ToString(IFormatProvider provider)
    {
      if (HasBookName && HasColorName)
        return BookName + "$" + ColorName;
      uint rgbm = EntityColor.m_RGBM;
      switch (Method)
      {
        case ColorMethod.ByLayer:
          return "BYLAYER";
        case ColorMethod.ByBlock:
          return "BYBLOCK";
        case ColorMethod.ByColor:
          // Takes the low three bytes as red, green and blue; an RGBM ending in 0xFF8000 gives
          // "255,128,0".
          return string.Join(",", ((rgbm >> 16) & 0xFF).ToString(provider), ((rgbm >> 8) & 0xFF).ToString(provider), (rgbm & 0xFF).ToString(provider));
        case ColorMethod.ByAci:
          // Reads the low 16 bits as a signed short, so 0x0007 gives "7" and 0xFFFF gives "-1".
          return ((short)(rgbm & 0xFFFF)).ToString(provider);
        default:
          // Any other method prints its enum name in upper case.
          return Method.ToString().ToUpperInvariant();
      }
    }

    protected override unsafe void DeleteUnmanagedObject()
    {
      Module1.CmColorDelete(GetImpObj());
    }
  }
}
