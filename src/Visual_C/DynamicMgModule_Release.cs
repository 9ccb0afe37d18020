internal static unsafe partial class Module1
{
    /// <summary>
    /// Only decrements the count at 0x38; nothing is freed when it reaches zero.
    /// </summary>
    internal static unsafe void DynamicMgModule_Release(DynamicMgModule* module)
    {
        *((int*)((byte*)module + 0x38)) -= 0x1;
    }
}
