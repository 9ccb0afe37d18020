internal static unsafe partial class Module1
{
    internal static unsafe void DbBaseHostAppServices_Destroy(OdDbBaseHostAppServices* services)
    {
        // Destruction is delegated entirely to RxObject_Destroy after a pointer cast.
        RxObject_Destroy((OdRxObject*)services);
    }
}
