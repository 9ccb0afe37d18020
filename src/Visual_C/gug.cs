internal static unsafe partial class Module1
{
    internal static unsafe int gug(uk* self)
    {
        return kst((OdRefCounter*)((byte*)self + 0xc0));
    }
}
