internal static unsafe partial class Module1
{
    internal static unsafe void fgd(OdRxModule* module)
    {
        ksw((OdRxObject*)module);
    }
}
