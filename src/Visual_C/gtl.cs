internal static unsafe partial class Module1
{
    internal static unsafe void gtl()
    {
        _atexit_m((delegate*<void>)(&gtm));
    }
}
