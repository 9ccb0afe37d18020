internal static unsafe partial class Module1
{
    /// <summary>
    /// Destruction is delegated to RxObject_Destroy after a pointer cast.
    /// </summary>
    internal static unsafe void ExSystemServicesImpl_Destroy(ExSystemServicesImpl* self)
    {
        RxObject_Destroy((OdRxObject*)self);
    }
}
