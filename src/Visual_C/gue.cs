internal static unsafe partial class Module1
{
    internal static unsafe void gue(uk* self)
    {
        ksu((OdRefCounter*)((byte*)self + 0xc0));
    }
}
