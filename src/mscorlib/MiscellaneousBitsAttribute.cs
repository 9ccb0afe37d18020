using System;

namespace Microsoft.VisualC
{
  internal sealed partial class MiscellaneousBitsAttribute : Attribute
  {
    public MiscellaneousBitsAttribute(int miscellaneousBits) { }
  }
}
