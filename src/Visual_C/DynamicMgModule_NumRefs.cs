internal static unsafe partial class Module1
{
    internal static unsafe int DynamicMgModule_NumRefs(DynamicMgModule* module)
    {
        // Reads the same counter at offset 0x38 that AddRef and Release adjust.
        return *((int*)((byte*)module + 0x38));
    }
}
