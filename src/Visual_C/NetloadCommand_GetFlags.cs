internal static unsafe partial class Module1
{
    internal static unsafe int NetloadCommand_GetFlags(_NETLOAD_cmd.CMD* command)
    {
        // Reads the int flags field stored at offset 0x1c of the command.
        return *((int*)((byte*)command + 0x1c));
    }
}
