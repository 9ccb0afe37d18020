internal static unsafe partial class Module1
{
    internal static unsafe void grv(std.qx* allocator, et* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
}
