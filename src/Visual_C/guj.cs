internal static unsafe partial class Module1
{
    internal static unsafe void guj(void* p)
    {
        odrxFree(p);
    }
}
