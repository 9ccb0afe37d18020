internal static unsafe partial class Module1
{
    internal static unsafe qt* ggt(qt* pointer, OdRxObjectPtr* pObject)
    {
        *((int*)pointer) = 0x0;
        gpu(pointer, *((int*)pObject));
        return pointer;
    }
}
