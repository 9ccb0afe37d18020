internal static unsafe partial class Module1
{
    /// <summary>
    /// Adds one to the count stored at offset 0x38; NumRefs reads it back.
    /// </summary>
    internal static unsafe void DynamicMgModule_AddRef(DynamicMgModule* module)
    {
        *((int*)((byte*)module + 0x38)) += 0x1;
    }
}
