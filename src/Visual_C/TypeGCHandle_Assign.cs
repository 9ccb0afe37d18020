internal static unsafe partial class Module1
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe TypeGCHandle* TypeGCHandle_Assign(TypeGCHandle* slot, System.Type t)
    {
        nint handlePointer = new System.IntPtr(*((int*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // Swaps in the new Type as the target of the existing handle; no handle is allocated and
        // the slot value does not change.
        handle.Target = t;
        return slot;
    }
}
