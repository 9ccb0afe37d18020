internal static unsafe partial class Module1
{
    /// <summary>
    /// All three components start at zero, giving the zero vector.
    /// </summary>
    internal static unsafe OdGeVector3d* GeVector3d_Construct(OdGeVector3d* vector)
    {
        *((double*)vector) = 0d;
        *((double*)((byte*)vector + 0x8)) = 0d;
        *((double*)((byte*)vector + 0x10)) = 0d;
        return vector;
    }
}
