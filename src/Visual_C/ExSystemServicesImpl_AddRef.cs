internal static unsafe partial class Module1
{
    /// <summary>
    /// Increments the counter held at offset 8; NumRefs reads the same field.
    /// </summary>
    internal static unsafe void ExSystemServicesImpl_AddRef(ExSystemServicesImpl* self)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)self + 0x8));
    }
}
