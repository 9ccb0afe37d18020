internal static unsafe partial class Module1
{
    internal static unsafe OdRxObject* fjq(OdMgObjectFactoryBase* factory, OdRxClass* protocolClass)
    {
        return gsd(factory, protocolClass);
    }
}
