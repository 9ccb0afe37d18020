internal static unsafe partial class Module1
{
    /// <summary>
    /// Reads the counter at offset 8 that AddRef increments.
    /// </summary>
    internal static unsafe int ExSystemServicesImpl_NumRefs(ExSystemServicesImpl* self)
    {
        return RefCounterValue((OdRefCounter*)((byte*)self + 0x8));
    }
}
