internal static unsafe partial class Module1
{
    internal static unsafe void guk(void* p)
    {
        odrxFree(p);
    }
}
