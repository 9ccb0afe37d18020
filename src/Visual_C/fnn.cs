internal static unsafe partial class Module1
{
    internal static unsafe void fnn(jx* self)
    {
        // Increments the reference counter at offset 4 of the object.
        RefCounterIncrement((OdRefCounter*)((byte*)self + 0x4));
    }
}
