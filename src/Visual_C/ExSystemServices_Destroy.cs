internal static unsafe partial class Module1
{
    /// <summary>
    /// Forwards to RxObject_Destroy; no extra cleanup happens at this level.
    /// </summary>
    internal static unsafe void ExSystemServices_Destroy(ExSystemServices* services)
    {
        RxObject_Destroy((OdRxObject*)services);
    }
}
