internal static unsafe partial class Module1
{
    internal static unsafe void gur(ui* self)
    {
        ksw((OdRxObject*)self);
    }
}
