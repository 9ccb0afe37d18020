internal static unsafe partial class Module1
{
    /// <summary>
    /// Calls odrxFree on p and nothing more; p is not checked first.
    /// </summary>
    internal static unsafe void fhs(void* p)
    {
        odrxFree(p);
    }
}
