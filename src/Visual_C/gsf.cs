internal static unsafe partial class Module1
{
    internal static unsafe ev* gsf(std.eu* vector, ev* _First, ev* _Last, ev* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return gsp(_First, _Last, _Ptr, (std.qz*)((byte*)vector + 0xc), 0x0, tag);
    }
}
