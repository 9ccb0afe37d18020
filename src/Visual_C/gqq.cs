internal static unsafe partial class Module1
{
    internal static unsafe void gqq(qu* command)
    {
        gql((_NETLOAD_cmd.CMD*)command);
    }
}
