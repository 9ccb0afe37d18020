internal static unsafe partial class Module1
{
    internal static unsafe OdRxClass* MgObjectFactoryBase_Desc()
    {
        // Returns the shared class descriptor held in MgObjectFactoryBaseClass.
        return MgObjectFactoryBaseClass;
    }
}
