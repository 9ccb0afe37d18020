internal static unsafe partial class Module1
{
    internal static unsafe void StringAllocator_Construct(OdString* pObject, OdString* value)
    {
        OdString* target = pObject;
        bool constructed = false;
        try
        {
            if (pObject != null)
            {
                // Copy-constructs the string in place from value. If String_Construct throws, the
                // finally block calls the no-op placement delete and the exception propagates.
                String_Construct(pObject, value);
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
