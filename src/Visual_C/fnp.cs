internal static unsafe partial class Module1
{
    internal static unsafe int fnp(jx* self)
    {
        // Returns the counter at offset 4 that fnn increments.
        return RefCounterValue((OdRefCounter*)((byte*)self + 0x4));
    }
}
