internal static unsafe partial class Module1
{
    internal static unsafe void NetloadCommandImpl_Free(void* p)
    {
        // Gives the raw block to odrxFree; no destructor runs here.
        odrxFree(p);
    }
}
