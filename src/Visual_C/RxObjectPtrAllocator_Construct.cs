internal static unsafe partial class Module1
{
    internal static unsafe void RxObjectPtrAllocator_Construct(OdRxObjectPtr* pObject)
    {
        OdRxObjectPtr* target = pObject;
        bool constructed = false;
        try
        {
            // A non-null slot is set to an empty, zero pointer; a null slot is skipped and still
            // treated as constructed. The finally block calls the no-op placement delete only on
            // failure.
            if (pObject != null)
            {
                *((int*)pObject) = 0x0;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(target, pObject);
            }
        }
    }
}
