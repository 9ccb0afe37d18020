internal static unsafe partial class Module1
{
    internal static unsafe int fnu(ke* module)
    {
        return *((int*)((byte*)module + 0x38));
    }
}
