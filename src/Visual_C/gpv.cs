internal static unsafe partial class Module1
{
    internal static unsafe void gpv(void* p)
    {
        odrxFree(p);
    }
}
