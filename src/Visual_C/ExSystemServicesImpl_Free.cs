internal static unsafe partial class Module1
{
    /// <summary>
    /// Gives the raw block to odrxFree; no destructor runs here.
    /// </summary>
    internal static unsafe void ExSystemServicesImpl_Free(void* p)
    {
        odrxFree(p);
    }
}
