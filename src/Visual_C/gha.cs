internal static unsafe partial class Module1
{
    internal static unsafe _NETLOAD_cmd.CMD* gha(et* holder)
    {
        return *((_NETLOAD_cmd.CMD**)holder);
    }
}
