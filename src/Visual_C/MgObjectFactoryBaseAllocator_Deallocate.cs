internal static unsafe partial class Module1
{
    internal static unsafe void MgObjectFactoryBaseAllocator_Deallocate(std.MgObjectFactoryBaseAllocator* allocator, OdMgObjectFactoryBase** _Ptr, uint count)
    {
        // Ignores the count and releases the whole pointer block with one delete.
        delete((void*)_Ptr);
    }
}
