internal static unsafe partial class Module1
{
    internal static unsafe int ffo(br* self)
    {
        // Returns the counter at offset 0xc that ffm increments.
        return RefCounterValue((OdRefCounter*)((byte*)self + 0xc));
    }
}
