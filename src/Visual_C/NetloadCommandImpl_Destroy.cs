internal static unsafe partial class Module1
{
    internal static unsafe void NetloadCommandImpl_Destroy(NetloadCommandImpl* command)
    {
        // Forwards destruction to the base command routine after a pointer cast.
        NetloadCommand_Destroy((_NETLOAD_cmd.CMD*)command);
    }
}
