internal static unsafe partial class Module1
{
    internal static unsafe void gqm(jx* self)
    {
        // Destruction is forwarded to RxObject_Destroy after a pointer cast.
        RxObject_Destroy((OdRxObject*)self);
    }
}
