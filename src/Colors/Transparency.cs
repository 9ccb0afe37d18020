/*
 * Holds a transparency as a single integer and bases equality, hashing and text on that integer
 * alone.
 */
namespace Teigha.Colors
{
  using System;
  using Teigha.Runtime;
  using Teigha.DatabaseServices;
  using System.Runtime.InteropServices;

  [Wrapper("OdCmTransparency")]
  public struct Transparency
  {
    internal int mWhole;
    public override int GetHashCode()
    {
      return this.mWhole;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator ==(Transparency a, Transparency b)
    {
      return a.mWhole == b.mWhole;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public static bool operator !=(Transparency a, Transparency b)
    {
      return a.mWhole != b.mWhole;
    }
    public string ToString(IFormatProvider provider)
    {
      // Formats the raw integer in parentheses, so a stored 90 prints as (90); the parameterless
      // overload does the same with no format provider.
      return string.Format(provider, "({0})", new object[] { this.mWhole });
    }
    public override string ToString()
    {
      return string.Format(null, "({0})", new object[] { this.mWhole });
    }
  }
}
