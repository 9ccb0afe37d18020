internal static unsafe partial class Module1
{
    /// <summary>
    /// Frees p through odrxFree, the same release path as fej and fhs.
    /// </summary>
    internal static unsafe void fhz(void* p)
    {
        odrxFree(p);
    }
}
