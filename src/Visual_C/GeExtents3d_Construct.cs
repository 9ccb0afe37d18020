internal static unsafe partial class Module1
{
    /// <summary>
    /// Starts inverted, with the minimum at 1e20 and the maximum at -1e20 on every axis, so the
    /// first point added becomes both corners.
    /// </summary>
    internal static unsafe OdGeExtents3d* GeExtents3d_Construct(OdGeExtents3d* extents)
    {
        *((double*)extents) = 1E+20d;
        *((double*)((byte*)extents + 0x8)) = 1E+20d;
        *((double*)((byte*)extents + 0x10)) = 1E+20d;
        *((double*)((byte*)extents + 0x18)) = -1E+20d;
        *((double*)((byte*)extents + 0x18 + 0x8)) = -1E+20d;
        *((double*)((byte*)extents + 0x18 + 0x10)) = -1E+20d;
        return extents;
    }
}
