internal static unsafe partial class Module1
{
    internal static unsafe void NetloadCommandPtrAllocator_Deallocate(std.NetloadCommandPtrAllocator* allocator, NetloadCommandPtr* _Ptr, uint count)
    {
        // Ignores the count and releases the whole block with one delete.
        delete((void*)_Ptr);
    }
}
