internal static unsafe partial class Module1
{
    /// <summary>
    /// Hands p unchanged to odrxFree and returns nothing, with no checks of its own.
    /// </summary>
    internal static unsafe void fej(void* p)
    {
        odrxFree(p);
    }
}
