internal static unsafe partial class Module1
{
    internal static unsafe void gus(OdRxSystemServices* services)
    {
        ksw((OdRxObject*)services);
    }
}
