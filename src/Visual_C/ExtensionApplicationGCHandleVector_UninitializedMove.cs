internal static unsafe partial class Module1
{
    internal static unsafe ExtensionApplicationGCHandle* ExtensionApplicationGCHandleVector_UninitializedMove(std.ExtensionApplicationGCHandleVector* vector, ExtensionApplicationGCHandle* _First, ExtensionApplicationGCHandle* _Last, ExtensionApplicationGCHandle* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        // The allocator sits at offset 0xc, right after the first, last and end pointers, and is
        // passed to the generic move helper with a non-scalar tag.
        return GCHandleVector_UninitializedMove(_First, _Last, _Ptr, (std.ExtensionApplicationGCHandleAllocator*)((byte*)vector + 0xc), 0x0, tag);
    }
}
