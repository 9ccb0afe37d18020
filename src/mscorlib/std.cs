/*
 * Declares an allocator struct marked as a native C++ class. Its CopyConstruct has an empty body,
 * so a call leaves both target and source untouched.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

namespace std
{
  [NativeCppClass]
  [MiscellaneousBits(64)]
  [DebugInfoInPDB]
  internal struct LayerStateVectorAllocator
  {
    [SpecialName]
    public unsafe static void CopyConstruct(LayerStateVectorAllocator* target, LayerStateVectorAllocator* source)
    {
    }
  }
}
