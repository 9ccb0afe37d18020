internal static unsafe partial class Module1
{
    internal static unsafe void DynamicMgModule_Free(void* p)
    {
        // Hands the raw block to odrxFree; no destructor runs here.
        odrxFree(p);
    }
}
