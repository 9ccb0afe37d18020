using System;

namespace Microsoft.VisualC
{
  internal sealed partial class DebugInfoInPDBAttribute : Attribute
  {
  }
}
