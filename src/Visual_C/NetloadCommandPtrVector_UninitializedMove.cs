internal static unsafe partial class Module1
{
    internal static unsafe NetloadCommandPtr* NetloadCommandPtrVector_UninitializedMove(std.NetloadCommandPtrVector* vector, NetloadCommandPtr* _First, NetloadCommandPtr* _Last, NetloadCommandPtr* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        // The allocator sits at offset 0xc, after the three vector pointers, and is passed with a
        // non-scalar tag to the shared move helper.
        return CommandVector_UninitializedMove(_First, _Last, _Ptr, (std.NetloadCommandPtrAllocator*)((byte*)vector + 0xc), 0x0, tag);
    }
}
