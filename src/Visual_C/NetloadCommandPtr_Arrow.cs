internal static unsafe partial class Module1
{
    internal static unsafe _NETLOAD_cmd.CMD* NetloadCommandPtr_Arrow(NetloadCommandPtr* holder)
    {
        // Returns the raw command pointer; no reference count changes.
        return *((_NETLOAD_cmd.CMD**)holder);
    }
}
