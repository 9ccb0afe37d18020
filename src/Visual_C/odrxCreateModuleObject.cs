internal static unsafe partial class Module1
{
    internal static unsafe OdRxModule* odrxCreateModuleObject(HINSTANCE__** hModule)
    {
        if (ModuleObject == null)
        {
            // The module object is created only on the first call, and hModule is then zeroed;
            // later calls return the cached object without touching hModule.
            ModuleObject = (OdRxModule*)MgModule_CreateModule(*((int*)hModule));
            *((int*)hModule) = 0x0;
        }
        return ModuleObject;
    }
}
