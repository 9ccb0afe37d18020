internal static unsafe partial class Module1
{
    internal static unsafe OdRxClass* fjo()
    {
        return bcz;
    }
}
