/*
 * Type converter for UnitsValue. Text becomes an enum value by matching it, ignoring case, against
 * each value's string form. A value becomes text through ToString only under the invariant
 * culture. Every other request goes to the base TypeConverter.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  public class UnitsConverter :
    System.ComponentModel.TypeConverter
  {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType)
    {
      return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
    }

    public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
    {
      string text = value as string;
      if (text == null)
      {
        // Non-string input, including null, is left to the base converter.
        return base.ConvertFrom(context, culture, value);
      }
      // Each candidate name comes from this converter's own ConvertTo with the caller's culture,
      // so under a non-invariant culture the base converter produces the text being compared; the
      // first match in enum order is returned.
      System.Array values = System.Enum.GetValues(typeof(UnitsValue));
      for (int i = 0; i < values.Length; i++)
      {
        string name = ConvertTo(context, culture, values.GetValue(i), typeof(string)) as string;
        if (string.Compare(name, text, true, System.Globalization.CultureInfo.InvariantCulture) == 0)
        {
          return values.GetValue(i);
        }
      }
      throw new System.FormatException();
    }

    public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
    {
      if (destinationType == typeof(string) && culture == System.Globalization.CultureInfo.InvariantCulture)
      {
        return value.ToString();
      }
      return base.ConvertTo(context, culture, value, destinationType);
    }
  }
}
