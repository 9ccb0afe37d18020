internal static unsafe partial class Module1
{
    internal static unsafe void ffd(OdRxDLinkerReactor* reactor)
    {
        ksw((OdRxObject*)reactor);
    }
}
