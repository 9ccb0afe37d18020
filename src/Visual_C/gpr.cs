internal static unsafe partial class Module1
{
    /// <summary>
    /// Sends p to odrxFree directly; callers get no result or status back.
    /// </summary>
    internal static unsafe void gpr(void* p)
    {
        odrxFree(p);
    }
}
