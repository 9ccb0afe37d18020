internal static unsafe partial class Module1
{
    internal static unsafe void DbHostAppServices2_Destroy(OdDbHostAppServices2* services)
    {
        // Casts to the parent services type and runs its destroy routine.
        DbHostAppServices_Destroy((OdDbHostAppServices*)services);
    }
}
