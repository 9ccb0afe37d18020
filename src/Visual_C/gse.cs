internal static unsafe partial class Module1
{
    internal static unsafe et* gse(std.er* vector, et* _First, et* _Last, et* _Ptr)
    {
        std._Nonscalar_ptr_iterator_tag tag = default(std._Nonscalar_ptr_iterator_tag);
        return gsn(_First, _Last, _Ptr, (std.qx*)((byte*)vector + 0xc), 0x0, tag);
    }
}
