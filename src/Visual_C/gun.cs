internal static unsafe partial class Module1
{
    internal static unsafe void gun(ExSystemServices* services)
    {
        ksw((OdRxObject*)services);
    }
}
