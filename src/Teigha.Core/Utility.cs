namespace Teigha.Core
{
  /// <summary>
  /// Native memory for the native objects the wrappers build in place (copies of material maps and colours).
  /// </summary>
  internal static unsafe partial class Utility
  {
    /// <summary>A zeroed native block of count units of unitSize bytes (a unit size of 0 counts bytes).</summary>
    internal static void* Allocate(int count, int unitSize)
    {
      return Module1.@new((ulong)(count * (unitSize == 0 ? 1 : unitSize)));
    }

    internal static void Free(void* p)
    {
      if (p != null)
        Module1.delete(p);
    }
  }
}
