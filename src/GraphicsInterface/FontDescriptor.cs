using System;

namespace Teigha.GraphicsInterface
{
  /// <summary>
  /// Describes a font by its typeface, style, character set and pitch and family
  /// </summary>
  public struct FontDescriptor
  {
    /// <summary>
    /// A default-constructed descriptor has a null typeface, false flags and zero for both
    /// integers.
    /// </summary>
    internal bool   bold;
    internal int    characterSet;
    internal bool   italic;
    internal int    pitchAndFamily;
    internal string typeFace;

    /// <summary>
    /// Constructs a font descriptor from its parts
    /// </summary>
    public FontDescriptor(string typeFace, bool bold, bool italic, int characters, int pitchAndFamily)
    {
      this.bold           = bold;
      // The characters argument is stored as the character set.
      this.characterSet   = characters;
      this.italic         = italic;
      this.pitchAndFamily = pitchAndFamily;
      this.typeFace       = typeFace;
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Two descriptors are equal when all their parts are equal
    /// </summary>
    public static bool operator ==(FontDescriptor a, FontDescriptor b)
    {
      // Typefaces are compared ordinally, so "Arial" and "arial" differ while two null typefaces
      // are equal.
      return a.bold == b.bold
          && a.characterSet == b.characterSet
          && a.italic == b.italic
          && a.pitchAndFamily == b.pitchAndFamily
          && string.CompareOrdinal(a.typeFace, b.typeFace) == 0;
    }

    public static bool operator !=(FontDescriptor a, FontDescriptor b)
    {
      return !(a == b);
    }

    public string ToString(IFormatProvider provider)
    {
      // The parts appear in field order, for example "(True,1,False,2,Arial)" for a bold,
      // non-italic Arial with character set 1 and pitch and family 2.
      return string.Format(provider, "({0},{1},{2},{3},{4})", new object[] { bold, characterSet, italic, pitchAndFamily, typeFace });
    }

    public override String ToString()
    {
      // A null provider makes string.Format use the current culture.
      return ToString(null);
    }

    /// <summary>
    /// Whether the font is bold
    /// </summary>
    public bool Bold
    {
      get
      {
        return bold;
      }
    }

    /// <summary>
    /// The character set of the font
    /// </summary>
    public int CharacterSet
    {
      get
      {
        return characterSet;
      }
    }

    /// <summary>
    /// Whether the font is italic
    /// </summary>
    public bool Italic
    {
      get
      {
        return italic;
      }
    }

    /// <summary>
    /// The pitch and family of the font
    /// </summary>
    public int PitchAndFamily
    {
      get
      {
        return pitchAndFamily;
      }
    }

    /// <summary>
    /// The typeface name of the font
    /// </summary>
    public string TypeFace
    {
      get
      {
        return typeFace;
      }
    }
  }
}
