/*
 * Converts LineWeight values to and from text for type-descriptor based editing. Values become
 * numbers in hundredths or special names, and parsing works by rendering every enum value and
 * matching the input text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Teigha.DatabaseServices
{
  public class LineWeightConverter : TypeConverter
  {
    [return: MarshalAs(UnmanagedType.U1)]
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
    }
    public override object ConvertFrom(
      ITypeDescriptorContext context, CultureInfo culture, object value)
    {
      string str = value as string;
      if (str == null)
        return base.ConvertFrom(context, culture, value);
      Array values = Enum.GetValues(typeof (LineWeight));
      for (int index = 0; index < values.Length; ++index)
      {
        // Parsing mirrors ConvertTo for the same culture and compares case-insensitively, so under
        // the invariant culture only numeric text matches, and the first matching value wins.
        if (string.Compare(this.ConvertTo(context, culture, values.GetValue(index), typeof (string)) as string, str, true, CultureInfo.InvariantCulture) == 0)
          return values.GetValue(index);
      }
      throw new FormatException();
    }
    public override object ConvertTo(
      ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      if (destinationType != typeof (string))
        return base.ConvertTo(context, culture, value, destinationType);
      LineWeight lineWeight = (LineWeight) value;
      // The invariant culture always yields the numeric form, so 25 becomes 0.25; other cultures
      // check the special names first and otherwise use their own N2 format, so 211 becomes 2,11
      // in a comma-decimal culture.
      if (culture == CultureInfo.InvariantCulture)
        return ((double) lineWeight / 100.0).ToString("N2", culture);
      if (lineWeight == LineWeight.ByLineWeightDefault)
        return "Default";
      if (lineWeight == LineWeight.ByBlock)
        return "ByBlock";
      return lineWeight == LineWeight.ByLayer ? "ByLayer" : ((double) lineWeight / 100.0).ToString("N2", culture);
    }
  }
}
