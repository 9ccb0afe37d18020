internal static unsafe partial class Module1
{
    internal static unsafe void guu(uk* services)
    {
        guq((ExHostAppServices*)services);
    }
}
