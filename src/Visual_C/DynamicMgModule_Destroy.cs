internal static unsafe partial class Module1
{
    internal static unsafe void DynamicMgModule_Destroy(DynamicMgModule* module)
    {
        // Destruction is forwarded to the MgModule base routine after a pointer cast.
        MgModule_Destroy((OdMgModule*)module);
    }
}
