internal static unsafe partial class Module1
{
    internal static unsafe void gry(std.rb* allocator, OdMgObjectFactoryBase** _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }
}
