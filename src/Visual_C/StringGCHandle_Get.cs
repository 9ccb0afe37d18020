internal static unsafe partial class Module1
{
    [System.Security.SecuritySafeCritical]
    internal static unsafe string StringGCHandle_Get(StringGCHandle* slot)
    {
        nint handlePointer = new System.IntPtr(*((int*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // Returns the target cast to string; a handle constructed empty and never assigned yields
        // null.
        return (string)handle.Target;
    }
}
