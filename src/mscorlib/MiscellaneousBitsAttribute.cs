using System;

namespace Microsoft.VisualC
{
  /// <summary>The C++ compiler's mark of a native class's miscellaneous bits.</summary>
  [AttributeUsage(AttributeTargets.All)]
  internal sealed partial class MiscellaneousBitsAttribute : Attribute
  {
    public MiscellaneousBitsAttribute(int miscellaneousBits) { }
  }
}
