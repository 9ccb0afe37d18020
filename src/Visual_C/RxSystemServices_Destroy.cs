internal static unsafe partial class Module1
{
    internal static unsafe void RxSystemServices_Destroy(OdRxSystemServices* services)
    {
        // Destruction is delegated to RxObject_Destroy after a pointer cast.
        RxObject_Destroy((OdRxObject*)services);
    }
}
