internal static unsafe partial class Module1
{
    internal static unsafe void fhv(OdGeExtents3d* target, OdGeExtents3d* extents)
    {
        fhu(target, (OdGePoint3d*)extents);
        fhu(target, (OdGePoint3d*)((byte*)extents + 0x18));
    }
}
