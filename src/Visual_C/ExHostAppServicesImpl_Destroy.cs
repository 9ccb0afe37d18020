internal static unsafe partial class Module1
{
    /// <summary>
    /// Delegates to the ExHostAppServices base destroy routine through a pointer cast.
    /// </summary>
    internal static unsafe void ExHostAppServicesImpl_Destroy(ExHostAppServicesImpl* services)
    {
        ExHostAppServices_Destroy((ExHostAppServices*)services);
    }
}
