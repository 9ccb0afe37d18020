internal static unsafe partial class Module1
{
    internal static unsafe void gux(OdDbBaseHostAppServices* services)
    {
        ksw((OdRxObject*)services);
    }
}
