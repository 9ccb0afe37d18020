internal static unsafe partial class Module1
{
    /// <summary>
    /// Copies x, y and z, each an 8-byte double at offsets 0, 8 and 16, and returns the target.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe OdGeVector3d* GeVector3d_CopyConstruct(OdGeVector3d* target, OdGeVector3d* source)
    {
        *((double*)target) = *((double*)source);
        *((double*)((byte*)target + 0x8)) = *((double*)((byte*)source + 0x8));
        *((double*)((byte*)target + 0x10)) = *((double*)((byte*)source + 0x10));
        return target;
    }
}
