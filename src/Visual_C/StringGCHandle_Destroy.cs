internal static unsafe partial class Module1
{
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void StringGCHandle_Destroy(StringGCHandle* slot)
    {
        nint handlePointer = new System.IntPtr(*((int*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // Frees the handle so the string can be collected, and zeroes the slot so it holds no
        // stale value.
        handle.Free();
        *((int*)slot) = 0x0;
    }
}
