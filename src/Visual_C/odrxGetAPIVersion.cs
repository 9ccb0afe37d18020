internal static unsafe partial class Module1
{
    /// <summary>
    /// Writes fixed constants to all four out-parameters and reads nothing else, so the results are
    /// the same on every call.
    /// </summary>
    internal static unsafe void odrxGetAPIVersion(int* nMajorVersion, int* nMinorVersion, int* nMajorBuildVersion, int* nMinorBuildVersion)
    {
        *((int*)nMajorVersion) = 0x3;
        *((int*)nMinorVersion) = 0x5;
        *((int*)nMajorBuildVersion) = 0x1;
        *((int*)nMinorBuildVersion) = 0x0;
    }
}
