internal static unsafe partial class Module1
{
    internal static unsafe int StaticRxModule_NumRefs(StaticRxModule* module)
    {
        // Reads the counter at offset 0x38 that AddRef and Release adjust.
        return *((int*)((byte*)module + 0x38));
    }
}
