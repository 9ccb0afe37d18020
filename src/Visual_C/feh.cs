internal static unsafe partial class Module1
{
    internal static unsafe int feh(bi* self)
    {
        // Reads the reference counter at offset 0x20 that fef increments.
        return RefCounterValue((OdRefCounter*)((byte*)self + 0x20));
    }
}
