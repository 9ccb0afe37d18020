internal static unsafe partial class Module1
{
    internal static unsafe void* StaticRxModule_SysData(StaticRxModule* module)
    {
        // Static modules carry no system data, so this always returns null.
        return null;
    }
}
