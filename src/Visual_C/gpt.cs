internal static unsafe partial class Module1
{
    internal static unsafe void gpt(void* p)
    {
        odrxFree(p);
    }
}
