using System;

namespace Microsoft.VisualC
{
  [AttributeUsage(AttributeTargets.All)]
  internal sealed partial class DebugInfoInPDBAttribute : Attribute
  {
  }
}
