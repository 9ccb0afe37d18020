internal static unsafe partial class Module1
{
    /// <summary>
    /// Reads the counter at offset 0xc0 that AddRef increments.
    /// </summary>
    internal static unsafe int ExHostAppServicesImpl_NumRefs(ExHostAppServicesImpl* self)
    {
        return RefCounterValue((OdRefCounter*)((byte*)self + 0xc0));
    }
}
