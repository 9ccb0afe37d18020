internal static unsafe partial class Module1
{
    internal static unsafe int gtz(uj* module)
    {
        return *((int*)((byte*)module + 0x38));
    }
}
