internal static unsafe partial class Module1
{
    internal static unsafe OdRxObject* MgObjectFactoryBase_QueryX(OdMgObjectFactoryBase* factory, OdRxClass* protocolClass)
    {
        // Forwards the protocol query unchanged to the base class implementation.
        return MgObjectFactoryBase_BaseQueryX(factory, protocolClass);
    }
}
