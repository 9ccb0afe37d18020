internal static unsafe partial class Module1
{
    internal static unsafe void RxModule_Destroy(OdRxModule* module)
    {
        // Destruction is delegated to RxObject_Destroy after a pointer cast.
        RxObject_Destroy((OdRxObject*)module);
    }
}
