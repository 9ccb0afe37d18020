internal static unsafe partial class Module1
{
    internal static unsafe void RxDLinkerReactor_Destroy(OdRxDLinkerReactor* reactor)
    {
        // Destruction is delegated to RxObject_Destroy after a pointer cast.
        RxObject_Destroy((OdRxObject*)reactor);
    }
}
