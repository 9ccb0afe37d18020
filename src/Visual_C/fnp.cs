internal static unsafe partial class Module1
{
    internal static unsafe int fnp(jx* self)
    {
        return kst((OdRefCounter*)((byte*)self + 0x4));
    }
}
