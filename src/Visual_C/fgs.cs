internal static unsafe partial class Module1
{
    internal static unsafe void fgs(void* p)
    {
        // Passes the block to odrxFree; no destructor runs here.
        odrxFree(p);
    }
}
