internal static unsafe partial class Module1
{
    internal static unsafe OdMgObjectFactoryBase** MgObjectFactoryBaseVector_UninitializedMove(std.MgObjectFactoryBaseVector* vector, OdMgObjectFactoryBase** _First, OdMgObjectFactoryBase** _Last, OdMgObjectFactoryBase** _Ptr)
    {
        // The byte count is the element count times 4, so 3 pointers give 12. memmove allows
        // overlapping ranges, and the result points just past the last moved element.
        uint byteCount = (uint)(int)((((nint)_Last - (nint)_First) >> 2) * 0x4);
        return (OdMgObjectFactoryBase**)((byte*)memmove((void*)_Ptr, (void*)_First, byteCount) + (int)byteCount);
    }
}
