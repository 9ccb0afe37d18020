internal static unsafe partial class Module1
{
    internal static unsafe void GeExtents3d_AddExt(OdGeExtents3d* target, OdGeExtents3d* extents)
    {
        // Merges by adding both corners of the other extents: the minimum at offset 0 and the
        // maximum at 0x18.
        GeExtents3d_AddPoint(target, (OdGePoint3d*)extents);
        GeExtents3d_AddPoint(target, (OdGePoint3d*)((byte*)extents + 0x18));
    }
}
