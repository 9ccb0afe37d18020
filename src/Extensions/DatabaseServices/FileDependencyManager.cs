/*
 * Looks up file dependency entries in two ways. Lookup by feature and full file name first finds
 * the entry's index and then reads that entry. Lookup by index reads directly and throws
 * InvalidInput when the native read fails.
 */
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
  public sealed partial class FileDependencyManager
  {
    public unsafe FileDependencyInfo GetEntry(string feature, string fullFileName, bool useCachedInfo)
    {
      return GetEntry(Module1.FileDependencyFind(GetImpObj(), feature, fullFileName), useCachedInfo);
    }

    public unsafe FileDependencyInfo GetEntry(int fdlIndex, bool useCachedInfo)
    {
      FileDependencyInfo info;
      if (!Module1.FileDependencyGetEntry(GetImpObj(), fdlIndex, out info))
        throw new Exception(ErrorStatus.InvalidInput);
      return info;
    }
  }
}
