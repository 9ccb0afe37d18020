internal static unsafe partial class Module1
{
    internal static unsafe ExStringIOPtr* ExStringIOPtr_Construct(ExStringIOPtr* pointer, OdRxObjectPtr* pObject)
    {
        *((int*)pointer) = 0x0;
        // The holder is zeroed first, so InternalQueryX starts from an empty pointer.
        ExStringIOPtr_InternalQueryX(pointer, *((int*)pObject));
        return pointer;
    }
}
