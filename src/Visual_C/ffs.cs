internal static unsafe partial class Module1
{
    internal static unsafe void ffs(bt* self)
    {
        ffx(*((int*)self) + -0x10);
    }
}
