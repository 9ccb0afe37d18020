internal static unsafe partial class Module1
{
    internal static unsafe dc* fls(dc* pointer, OdBaseObjectPtr* pObject)
    {
        *((int*)pointer) = 0x0;
        // The holder is zeroed before the query so that it starts out empty.
        SmartPtr_InternalQueryX(pointer, *((int*)pObject));
        return pointer;
    }
}
