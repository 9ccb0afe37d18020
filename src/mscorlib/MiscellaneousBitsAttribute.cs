using System;

namespace Microsoft.VisualC
{
  [AttributeUsage(AttributeTargets.All)]
  internal sealed partial class MiscellaneousBitsAttribute : Attribute
  {
    public MiscellaneousBitsAttribute(int miscellaneousBits) { }
  }
}
