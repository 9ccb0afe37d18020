internal static unsafe partial class Module1
{
    internal static unsafe void* fnv(ke* module)
    {
        return *((void**)((byte*)module + 0x3c));
    }
}
