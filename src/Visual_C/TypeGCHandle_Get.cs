internal static unsafe partial class Module1
{
    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Type TypeGCHandle_Get(TypeGCHandle* slot)
    {
        nint handlePointer = new System.IntPtr(*((int*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // Returns the handle's target as a Type; a null target gives null, and a target of another
        // type throws.
        return (System.Type)handle.Target;
    }
}
