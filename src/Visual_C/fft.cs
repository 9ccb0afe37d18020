internal static unsafe partial class Module1
{
    /// <summary>
    /// Passes p straight to odrxFree; nothing else happens before or after the call.
    /// </summary>
    internal static unsafe void fft(void* p)
    {
        odrxFree(p);
    }
}
