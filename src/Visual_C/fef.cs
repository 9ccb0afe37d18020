internal static unsafe partial class Module1
{
    internal static unsafe void fef(bi* self)
    {
        // Increments the reference counter at offset 0x20 of the object.
        RefCounterIncrement((OdRefCounter*)((byte*)self + 0x20));
    }
}
