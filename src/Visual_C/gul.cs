internal static unsafe partial class Module1
{
    internal static unsafe void gul(void* p)
    {
        odrxFree(p);
    }
}
