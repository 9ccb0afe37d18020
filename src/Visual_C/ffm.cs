internal static unsafe partial class Module1
{
    internal static unsafe void ffm(br* self)
    {
        // Increments the reference counter at offset 0xc of the object.
        RefCounterIncrement((OdRefCounter*)((byte*)self + 0xc));
    }
}
