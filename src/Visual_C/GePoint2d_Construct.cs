internal static unsafe partial class Module1
{
    /// <summary>
    /// Default construction sets both coordinates to zero, the origin.
    /// </summary>
    internal static unsafe OdGePoint2d* GePoint2d_Construct(OdGePoint2d* point)
    {
        *((double*)point) = 0d;
        *((double*)((byte*)point + 0x8)) = 0d;
        return point;
    }
}
