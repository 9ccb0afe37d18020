internal static unsafe partial class Module1
{
    internal static unsafe void gti(OdGeBoundBlock3d* block)
    {
        nhy((OdGeEntity3d*)block);
    }
}
