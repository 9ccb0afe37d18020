internal static unsafe partial class Module1
{
    /// <summary>
    /// Releases p by forwarding it to odrxFree, with no null test here.
    /// </summary>
    internal static unsafe void ffv(void* p)
    {
        odrxFree(p);
    }
}
