internal static unsafe partial class Module1
{
    internal static unsafe void gtt(ui* self)
    {
        ksu((OdRefCounter*)((byte*)self + 0x8));
    }
}
