internal static unsafe partial class Module1
{
    internal static unsafe void ffh(bo* self)
    {
        // Increments the reference counter at offset 8 of the object.
        RefCounterIncrement((OdRefCounter*)((byte*)self + 0x8));
    }
}
