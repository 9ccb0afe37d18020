internal static unsafe partial class Module1
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe StringGCHandle* StringGCHandle_Assign(StringGCHandle* slot, string t)
    {
        nint handlePointer = new System.IntPtr(*((int*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // Replaces the target of the existing handle; the handle value in the slot stays the same
        // and nothing is allocated.
        handle.Target = t;
        return slot;
    }
}
