internal static unsafe partial class Module1
{
    internal static unsafe void grx(std.qz* allocator, ev* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
}
