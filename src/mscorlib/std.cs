using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
  [NativeCppClass]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  internal struct aet
  {
    [SpecialName]
    public unsafe static void qhr(aet* target, aet* source)
    {
    }
  }
}
