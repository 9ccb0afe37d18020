internal static unsafe partial class Module1
{
    internal static unsafe void* gua(uj* module)
    {
        return null;
    }
}
