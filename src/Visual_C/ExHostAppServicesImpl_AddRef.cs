internal static unsafe partial class Module1
{
    /// <summary>
    /// The reference counter lives at offset 0xc0 inside the object; NumRefs reads it.
    /// </summary>
    internal static unsafe void ExHostAppServicesImpl_AddRef(ExHostAppServicesImpl* self)
    {
        RefCounterIncrement((OdRefCounter*)((byte*)self + 0xc0));
    }
}
