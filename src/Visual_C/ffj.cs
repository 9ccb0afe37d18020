internal static unsafe partial class Module1
{
    internal static unsafe int ffj(bo* self)
    {
        return kst((OdRefCounter*)((byte*)self + 0x8));
    }
}
