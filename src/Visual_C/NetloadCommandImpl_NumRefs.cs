internal static unsafe partial class Module1
{
    internal static unsafe int NetloadCommandImpl_NumRefs(NetloadCommandImpl* self)
    {
        // Reads the counter at offset 0x20 that AddRef increments.
        return RefCounterValue((OdRefCounter*)((byte*)self + 0x20));
    }
}
