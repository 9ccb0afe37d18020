internal static unsafe partial class Module1
{
    /// <summary>
    /// All three coordinates are set to zero, giving the origin point.
    /// </summary>
    internal static unsafe OdGePoint3d* GePoint3d_Construct(OdGePoint3d* point)
    {
        *((double*)point) = 0d;
        *((double*)((byte*)point + 0x8)) = 0d;
        *((double*)((byte*)point + 0x10)) = 0d;
        return point;
    }
}
