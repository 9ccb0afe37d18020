internal static unsafe partial class Module1
{
    internal static unsafe void NetloadCommandImpl_AddRef(NetloadCommandImpl* self)
    {
        // Increments the counter at offset 0x20; NumRefs reads the same field.
        RefCounterIncrement((OdRefCounter*)((byte*)self + 0x20));
    }
}
