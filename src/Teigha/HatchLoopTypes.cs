using System;

namespace Teigha.DatabaseServices
{
  [Flags]
  [Runtime.WrapperAttribute("OdDbHatch::HatchLoopType")]
  public enum HatchLoopTypes
  {
    Default = 0,
    External = 1,
    Polyline = 2,
    Derived = 4,
    Textbox = 8,
    Outermost = 16,
    NotClosed = 32,
    SelfIntersecting = 64,
    TextIsland = 128,
    Duplicate = 256
  }
}
