internal static unsafe partial class Module1
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void ExtensionApplicationGCHandle_Destroy(ExtensionApplicationGCHandle* slot)
    {
        nint handlePointer = new System.IntPtr(*((int*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // Frees the handle, so the application object can be collected if nothing else holds it,
        // then zeroes the slot so it reads as empty.
        handle.Free();
        *((int*)slot) = 0x0;
    }
}
