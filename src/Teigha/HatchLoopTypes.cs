/*
 * Flag values; its Wrapper attribute names a native enum, which RXObject's wrapper table skips,
 * since only RXObject types enter it.
 */
using System;

namespace Teigha.DatabaseServices
{
  [Flags]
  [Runtime.WrapperAttribute("OdDbHatch::HatchLoopType")]
  public enum HatchLoopTypes
  {
    Default = 0,
    Polyline = 2
  }
}
