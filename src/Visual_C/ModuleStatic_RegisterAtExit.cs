internal static unsafe partial class Module1
{
    internal static unsafe void ModuleStatic_RegisterAtExit()
    {
        // Registers ModuleStatic_DestroyAtExit with _atexit_m so it runs during shutdown.
        _atexit_m((delegate*<void>)(&ModuleStatic_DestroyAtExit));
    }
}
