internal static unsafe partial class Module1
{
    internal static unsafe void MgRxModule_Unload(Teigha.Runtime.OdMgRxModule* module)
    {
        // Looks up the managed Module through the handle at offset 4 and calls its Unload.
        nint handlePointer = new System.IntPtr(*((int*)((byte*)module + 0x4)));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        ((Teigha.Runtime.Module)handle.Target).Unload();
    }
}
