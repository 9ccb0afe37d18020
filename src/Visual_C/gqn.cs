internal static unsafe partial class Module1
{
    internal static unsafe void gqn(ke* module)
    {
        gqi((OdMgModule*)module);
    }
}
