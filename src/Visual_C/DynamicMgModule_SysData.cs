internal static unsafe partial class Module1
{
    internal static unsafe void* DynamicMgModule_SysData(DynamicMgModule* module)
    {
        // Returns the pointer stored at offset 0x3c, just after the reference count.
        return *((void**)((byte*)module + 0x3c));
    }
}
