internal static unsafe partial class Module1
{
    internal static unsafe int ffj(bo* self)
    {
        // Returns the counter at offset 8 that ffh increments.
        return RefCounterValue((OdRefCounter*)((byte*)self + 0x8));
    }
}
