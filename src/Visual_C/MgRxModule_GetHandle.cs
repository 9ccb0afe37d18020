internal static unsafe partial class Module1
{
    internal static unsafe void* MgRxModule_GetHandle(Teigha.Runtime.OdMgRxModule* module)
    {
        // The managed Module comes from the GCHandle at offset 4; its Handle IntPtr is returned to
        // native callers as a raw pointer.
        nint handlePointer = new System.IntPtr(*((int*)((byte*)module + 0x4)));
        System.IntPtr result;
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        result = ((Teigha.Runtime.Module)handle.Target).Handle;
        return result.ToPointer();
    }
}
