internal static unsafe partial class Module1
{
    internal static unsafe void fgi(OdString* pObject, OdString* value)
    {
        OdString* target = pObject;
        bool constructed = false;
        try
        {
            if (pObject != null)
            {
                fdv(pObject, value);
            }
            constructed = true;
        }
        finally
        {
            if (!(constructed))
            {
                delete(target, pObject);
            }
        }
        return;
    }
}
