internal static unsafe partial class Module1
{
    internal static unsafe void NetloadCommandPtrVector_Destroy(std.NetloadCommandPtrVector* vector)
    {
        // Destroying the vector consists only of the CommandVector_Tidy call.
        CommandVector_Tidy(vector);
    }
}
