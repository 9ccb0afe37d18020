internal static unsafe partial class Module1
{
    internal static unsafe void GeBoundBlock3d_Destroy(OdGeBoundBlock3d* block)
    {
        // Destruction is forwarded to the GeEntity3d base routine after a pointer cast.
        GeEntity3d_Destroy((OdGeEntity3d*)block);
    }
}
