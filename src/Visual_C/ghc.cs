internal static unsafe partial class Module1
{
    internal static unsafe void ghc(qu* self)
    {
        ksu((OdRefCounter*)((byte*)self + 0x20));
    }
}
