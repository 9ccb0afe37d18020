internal static unsafe partial class Module1
{
    internal static unsafe OdRxClass* fjp(OdMgObjectFactoryBase* factory)
    {
        return bcz;
    }
}
