internal static unsafe partial class Module1
{
    internal static unsafe void ExtensionApplicationGCHandleAllocator_Deallocate(std.ExtensionApplicationGCHandleAllocator* allocator, ExtensionApplicationGCHandle* _Ptr, uint count)
    {
        // The element count is ignored; the whole block is released in one call to delete.
        delete((void*)_Ptr);
    }
}
