using System;

namespace Microsoft.VisualC
{
  /// <summary>The C++ compiler's mark of a native class whose debug information is in the PDB.</summary>
  [AttributeUsage(AttributeTargets.All)]
  internal sealed partial class DebugInfoInPDBAttribute : Attribute
  {
  }
}
