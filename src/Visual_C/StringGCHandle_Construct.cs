internal static unsafe partial class Module1
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe StringGCHandle* StringGCHandle_Construct(StringGCHandle* slot)
    {
        // Allocates a handle with a null target, so Assign and Get can be used on the slot right
        // away.
        System.IntPtr handlePointer = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *((int*)slot) = (int)handlePointer;
        return slot;
    }
}
