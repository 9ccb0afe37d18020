internal static unsafe partial class Module1
{
    [System.Security.SecuritySafeCritical]
    internal static unsafe Teigha.Runtime.DisposableWrapper DisposableWrapperGCHandle_Get(DisposableWrapperGCHandle* slot)
    {
        nint handlePointer = new System.IntPtr(*((int*)slot));
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        // Returns the handle's current target cast to DisposableWrapper; a null target passes
        // through as null, and a target of another type makes the cast throw InvalidCastException.
        return (Teigha.Runtime.DisposableWrapper)handle.Target;
    }
}
