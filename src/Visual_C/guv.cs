internal static unsafe partial class Module1
{
    internal static unsafe void guv(OdDbHostAppServices2* services)
    {
        guw((OdDbHostAppServices*)services);
    }
}
